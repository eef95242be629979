/*
 * Wraps one SQLite file of temporary customer serial records, each row carrying a serial number, a
 * sell price and a text Checked flag. Most methods go through the shared async connection opened
 * in the constructor. UpdateRecord and insertUpdateData open their own synchronous connection on a
 * path the caller passes, while deleteTablePerson and DeleteAllData open one on the same file as
 * the async connection. The raw SQL methods name the table CustomerSerialTEMPTB and mark rows with
 * the strings "True" or "False", which DelteCheckitemsItem later matches to remove checked rows.
 */
using SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using aldevo.Models;
using System;
using System.IO;

namespace aldevo.Sqlite
{
    public class RepositoryCustomerTempTB
    {
        /// <summary>
        /// Shared by every async method; DateTime values are stored as ticks.
        /// </summary>
        private readonly SQLiteAsyncConnection sqlConnection;

        public RepositoryCustomerTempTB()
        {
            sqlConnection = new SQLiteAsyncConnection(DatabaseFilePathRetriever.GetPathCustomerTempSerialN(), storeDateTimeAsTicks: true);
            // The table creation task is started here without being awaited.
            sqlConnection.CreateTableAsync<CustomerTempSerailMDL>();
        }

        public async Task<List<CustomerTempSerailMDL>> GetToDoItems()
        {
            return await sqlConnection.Table<CustomerTempSerailMDL>().ToListAsync();
        }

        /// <summary>
        /// Returns null when no row has the serial number, and the first match when several do.
        /// </summary>
        public async Task<CustomerTempSerailMDL> GetToDoItem(string ItemSerialNumber)
        {
            return await sqlConnection.Table<CustomerTempSerailMDL>()
                               .Where(SerialN => SerialN.SerialNo == ItemSerialNumber)
                               .FirstOrDefaultAsync();
        }

        public async Task UpdateToDoItem(string ItemSerialNumber)
        {
            try
            {
                // true.ToString() yields "True", so the flag is stored as that text; any exception
                // is caught and the method returns normally.
                await sqlConnection.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);
            }
            catch (SQLiteException ex)
            {

                ex.ToString();
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Sums SellPrice_1 over all rows, casting each value to a double inside SQL; any exception
        /// gives 0 instead of a total.
        /// </summary>
        public async Task<double> GetTottalPrice()
        {
            try
            {
                return await sqlConnection.ExecuteScalarAsync<double>("select sum(cast(SellPrice_1 as double)) from CustomerSerialTEMPTB");
            }
            catch (SQLiteException ex)
            {
                ex.ToString();
                return 0;
            }
            catch (Exception e)
            {
                e.ToString();
                return 0;
            }
        }

        public async Task UpdateUncheckItems(string ItemSerialNumber)
        {
            try
            {
                // Writes "False", the same text UpdateUncheckAll uses, so DelteCheckitemsItem
                // leaves this row in place.
                await sqlConnection.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + false.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);
            }
            catch (SQLiteException ex)
            {

                ex.ToString();
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        public async Task UpdateUncheckAll()
        {
            try
            {
                // With no WHERE clause, every row in the table is unchecked at once.
                await sqlConnection.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + false.ToString() + "'");
            }
            catch (SQLiteException ex)
            {

                ex.ToString();
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Removes only rows whose Checked text equals "True", as written by UpdateToDoItem; the
        /// result tells the caller whether the statement ran without an exception, not how many
        /// rows went.
        /// </summary>
        public async Task<bool> DelteCheckitemsItem()
        {
            try
            {
                await sqlConnection.ExecuteAsync("DELETE FROM CustomerSerialTEMPTB WHERE Checked='" + true.ToString() + "'");
                return true;
            }
            catch (SQLiteException ex)
            {
                ex.ToString();
                return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }
        /// <summary>
        /// Returns the count of changed rows as text, for example "1" when one serial matches and
        /// "0" when none does, or the exception text on an SQLite error.
        /// </summary>
        public string UpdateRecord(string path, string ItemSerialNumber)
        {

            try
            {
                var db = new SQLiteConnection(path);
                // The literal true is not the "True" text the other methods write.
                var resp = db.Execute("UPDATE CustomerSerialTEMPTB SET Checked= true WHERE SerialNo=?", ItemSerialNumber);
                return resp.ToString();
            }
            catch (SQLiteException ex)
            {
                return ex.ToString();
            }
        }
        /// <summary>
        /// Works on the file at the caller's path; an SQLite error returns its message instead of
        /// the fixed success text.
        /// </summary>
        public string insertUpdateData(CustomerTempSerailMDL data, string path)
        {
            try
            {


                var db = new SQLiteConnection(path);
                // Update returns the number of rows changed, so Insert runs only when no row has
                // this key yet.
                if (db.Update(data) == 0)
                    db.Insert(data);

                return "Single data file inserted or updated";

            }
            catch (SQLiteException ex)
            {
                return ex.Message;
            }

        }
        public async Task AddToDoItem(CustomerTempSerailMDL todoItem)
        {
            await sqlConnection.InsertAsync(todoItem);
        }

        public async Task DeleteToDoItem(CustomerTempSerailMDL todoItem)
        {
            await sqlConnection.DeleteAsync(todoItem);
        }
        /// <summary>
        /// Clears every row of the model's table through the shared async connection.
        /// </summary>
        public async Task DeleteAllToDoItems(CustomerTempSerailMDL todoItem)
        {
            await sqlConnection.DeleteAllAsync<CustomerTempSerailMDL>();
        }
        public bool deleteTablePerson(CustomerTempSerailMDL person)
        {
            // Opens the same file the async connection uses.
            var path = DatabaseFilePathRetriever.GetPathCustomerTempSerialN();
            // Delete matches the row by the object's primary key; true is returned whenever the
            // call does not throw, and the using block disposes the connection.
            using (var conn = new SQLiteConnection(path))
            {
                conn.Delete(person);
                return true;
            }
        }

        public bool DeleteAllData()
        {
            var path = DatabaseFilePathRetriever.GetPathCustomerTempSerialN();
            // Clears every row of the model's table over a fresh connection that the using block
            // disposes afterwards.
            using (var conn = new SQLiteConnection(path))
            {
                conn.DeleteAll<CustomerTempSerailMDL>();
                return true;
            }
        }
    }


}
