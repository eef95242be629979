/*
 * Reads and changes product serial records in the app's local SQLite database. Most methods share
 * one asynchronous connection opened in the constructor. UpdateRecord and insertUpdateData open a
 * synchronous connection on a path the caller passes, and deleteTablePerson and DeleteAllData open
 * their own connection on the shared path inside using blocks. The Checked column marks selected
 * serials in AgentSerialTEMPTB, and DelteCheckitemsItem then releases their reservation in
 * AgentSerialTB and removes them. Several methods catch failures and return a default or a
 * message; the rest let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using aldevo.Models;

namespace aldevo.Sqlite
{
    public class ConnectionText
    {
        readonly SQLiteAsyncConnection sqlConnection;

        public ConnectionText()
        {
            // storeDateTimeAsTicks stores DateTime values as integer ticks. The synchronous
            // connections below use the same setting, so all of them read dates the same way.
            sqlConnection = new SQLiteAsyncConnection(DatabaseFilePathRetriever.ConnectionText(), storeDateTimeAsTicks: true);
        }

        public async Task<List<MdlSerialProductTEMP>> GetToDoItems()
        {
            return await sqlConnection.Table<MdlSerialProductTEMP>().ToListAsync();
        }

        public async Task<MdlSerialProductTEMP> GetToDoItem(string ItemSerialNumber)
        {
            // Returns null, rather than throwing, when no row has that serial number.
            return await sqlConnection.Table<MdlSerialProductTEMP>().Where(SerialN => SerialN.SerialNo == ItemSerialNumber).FirstOrDefaultAsync();
        }

        public async Task UpdateToDoItem(string ItemSerialNumber)
        {
            try
            {
                // C# turns true into the text True, so Checked is stored as the string 'True',
                // which DelteCheckitemsItem later matches. The serial is bound as a parameter.
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + true + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException ex)
            {
                ex.ToString();
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        public async Task<double> GetTottalPrice()
        {
            try
            {
                // Each SellPrice_1 value is cast to a floating-point number before summing, so the
                // texts 10.5 and 4.5 give 15.0. Any exception yields 0.00 instead of propagating.
                return await sqlConnection.ExecuteScalarAsync<double>("select sum(cast(SellPrice_1 as double)) from AgentSerialTEMPTB");
            }
            catch (SQLiteException ex)
            {
                ex.ToString();
                return 0.00;
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                return 0.00;
            }
        }

        public async Task UpdateUncheckItems(string ItemSerialNumber)
        {
            try
            {
                // Writes the text False in the same way true becomes True above.
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + false + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException ex)
            {
                ex.ToString();
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        public async Task UpdateUncheckAll()
        {
            try
            {
                // There is no WHERE clause, so every row in AgentSerialTEMPTB is set to 'False'.
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + false + "'");

            }
            catch (SQLiteException ex)
            {
                ex.ToString();
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        public async Task<bool> DelteCheckitemsItem()
        {
            try
            {
                // This must run before the delete below. The subquery finds serials through the
                // checked temp rows, so after the delete it would match nothing and their
                // ReservedItem values would stay as they were.
                await sqlConnection.ExecuteAsync("Update AgentSerialTB Set ReservedItem=? where SerialNo in (Select SerialNo from AgentSerialTEMPTB WHERE Checked='" + true + "') ", false);

                await sqlConnection.ExecuteAsync("DELETE FROM AgentSerialTEMPTB WHERE Checked='" + true + "'");

                // True means both statements ran. False means one of them threw; if the first had
                // already succeeded, the reservations stay cleared.
                return true;
            }
            catch (SQLiteException ex)
            {
                ex.ToString();

                return false;
            }
            catch (System.Exception ex)
            {
                ex.ToString();

                return false;
            }

        }

        public String UpdateRecord(String path, String ItemSerialNumber)
        {

            try
            {
                var connection = new SQLiteConnection(path, storeDateTimeAsTicks: true);

                // Returns the number of changed rows as text ("0" when no row has that serial), or
                // the exception text on a SQLite failure.
                int res = connection.Execute("UPDATE AgentSerialTEMPTB SET Checked= true WHERE SerialNo=?", ItemSerialNumber);

                return res.ToString();
            }
            catch (SQLiteException ex)
            {
                return ex.ToString();
            }

        }

        public string insertUpdateData(MdlSerialProductTEMP data, string path)
        {
            try
            {
                var db = new SQLiteConnection(path, storeDateTimeAsTicks: true);
                // Update matches by primary key and returns the number of rows changed. Zero means
                // no such row exists yet, so the record is inserted instead.
                if (db.Update(data) == 0)
                    db.Insert(data);
                return "Single data file inserted or updated";
            }
            catch (SQLiteException ex)
            {
                return ex.Message;
            }
        }

        public async Task AddToDoItem(MdlSerialProductTEMP todoItem)
        {
            await sqlConnection.InsertAsync(todoItem);
        }

        public async Task DeleteToDoItem(MdlSerialProductTEMP todoItem)
        {
            await sqlConnection.DeleteAsync(todoItem);
        }

        public async Task DeleteAllToDoItems(MdlSerialProductTEMP todoItem)
        {
            await sqlConnection.DeleteAllAsync<MdlSerialProductTEMP>();
        }

        public bool deleteTablePerson(MdlSerialProductTEMP person)
        {
            using (var connection = new SQLiteConnection(DatabaseFilePathRetriever.ConnectionText(), storeDateTimeAsTicks: true))
            {
                // Deletes by the object's primary key. The using block closes the connection, and
                // true is returned whenever no exception is thrown.
                connection.Delete(person);
                return true;
            }
        }

        public bool DeleteAllData()
        {
            using (var connection = new SQLiteConnection(DatabaseFilePathRetriever.ConnectionText(), storeDateTimeAsTicks: true))
            {
                // Removes every row of the MdlSerialProductTEMP table from the shared database
                // file.
                connection.DeleteAll<MdlSerialProductTEMP>();
                return true;
            }
        }


    }
}
