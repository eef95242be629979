using System;
using SQLite;
using System.Threading.Tasks;
using System.Collections.Generic;
using aldevo.Sqlite;
using aldevo.Models;

namespace aldevo.Sqlite
{
    [Table("Todo")]
    public class ToDoItem
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [MaxLength(50)]
        public string ItemName { get; set; }
        public string ItemSerialNumber { get; set; }
        public string ItemPrice { get; set; }
        public string BuyerAgent { get; set; }
        public string SellerAgent { get; set; }
        public DateTime CreatedAt { get; set; }
        public bool Checked { get; set; }
        /// <summary>
        /// Not stored as a column. It is built from ItemName, fixed text and CreatedAt converted to
        /// local time.
        /// </summary>
        [Ignore]
        public string ReadableTitle
        {
            get { return ItemName + " Created At 1" + CreatedAt.ToLocalTime().ToString(); }
        }
    }
    public class TodoItemRepository
    {

        private readonly SQLiteAsyncConnection sqlConnection;
        private SQLiteConnection dbs;

        public TodoItemRepository()
        {
            // The second argument makes sqlite-net store DateTime values as ticks. The table is
            // created if it does not exist yet.
            sqlConnection = new SQLiteAsyncConnection(DatabaseFilePathRetriever.GetPathAgentTempSerialN(), true);
            sqlConnection.CreateTableAsync<MdlSerialProductTEMP>();
        }
        public async Task<List<MdlSerialProductTEMP>> GetToDoItems()
        {
            return await sqlConnection.Table<MdlSerialProductTEMP>().ToListAsync();
        }

        public async Task<MdlSerialProductTEMP> GetToDoItem(string ItemSerialNumber)
        {
            // Returns the first row with a matching SerialNo, or null when there is none.
            return await sqlConnection.Table<MdlSerialProductTEMP>().Where(SerialN => SerialN.SerialNo == ItemSerialNumber).FirstOrDefaultAsync();
        }
        public async Task UpdateToDoItem(string ItemSerialNumber)
        {

            try
            {
                // Checked is written as the text "True" from bool.ToString(), which is the same
                // text the release and delete statements below look for. SQLite errors are caught
                // and not rethrown.
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);
            }
            catch (SQLiteException SQLiteException)
            {
                SQLiteException.ToString();
            }
            catch (Exception e) { }
        }
        public async Task<double> GetTottalPrice()
        {
            try
            {
                // Casts each SellPrice_1 value to double and adds them across every row. For
                // example, "10.5" and "4" give 14.5. Any exception returns 0.
                return await sqlConnection.ExecuteScalarAsync<double>("select sum(cast(SellPrice_1 as double)) from AgentSerialTEMPTB");
            }
            catch (SQLiteException SQLiteException)
            {
                SQLiteException.ToString();
                return 0;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
        public async Task UpdateUncheckItems(string ItemSerialNumber)
        {
            try
            {
                // Writes "False" for one serial number. UpdateUncheckAll below does the same for
                // every row.
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + false.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);
            }
            catch (SQLiteException SQLiteException)
            {
                SQLiteException.ToString();
            }
            catch (Exception e) { }
        }
        public async Task UpdateUncheckAll()
        {
            try
            {
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + false.ToString() + "'");
            }
            catch (SQLiteException SQLiteException)
            {
                SQLiteException.ToString();
            }
            catch (Exception e) { }
        }
        public async Task<bool> DelteCheckitemsItem()
        {
            try
            {
                // The release has to run before the delete, because its subquery selects the
                // checked rows that the delete then removes. In the other order, no reservation
                // would be cleared.
                try
                {
                    await sqlConnection.ExecuteAsync("Update AgentSerialTB Set ReservedItem=? where SerialNo in (Select rr.SerialNo from AgentSerialTEMPTB rr WHERE rr.Checked='" + true.ToString() + "') ", false);
                }
                catch (SQLiteException SQLiteException)
                {
                    // If the release fails, the method returns before deleting, so the checked
                    // rows stay in place.
                    return false;
                }
                await sqlConnection.ExecuteAsync("DELETE FROM AgentSerialTEMPTB WHERE Checked='" + true.ToString() + "'");
                return true;
            }
            catch (SQLiteException SQLiteException)
            {
                SQLiteException.ToString();
                return false;
            }
            catch (Exception e) { return false; }
        }
        public string UpdateRecord(String path, String ItemSerialNumber)
        {
            try
            {
                // Uses its own connection to the path the caller supplies. It returns the number
                // of affected rows as text, for example "1", or "0" when no serial number matches.
                // On an SQLite error it returns the exception text.
                var db = new SQLite.SQLiteConnection(path, true);
                var result = db.Execute("UPDATE AgentSerialTEMPTB SET Checked= true WHERE SerialNo=?", ItemSerialNumber);
                return result.ToString();
            }
            catch (SQLiteException e)
            {
                return e.ToString();
            }
        }
        public string insertUpdateData(MdlSerialProductTEMP data, string path)
        {
            try
            {
                var db = new SQLite.SQLiteConnection(path, true);
                // Works as an upsert by primary key: when Update changes no row, the object is
                // inserted. On success it returns a fixed message, otherwise the SQLite error
                // message.
                if (db.Update(data) == 0)
                {
                    db.Insert(data);
                }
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
            // Deletes every row of the table.
            await sqlConnection.DeleteAllAsync<MdlSerialProductTEMP>();
        }
        public bool deleteTablePerson(MdlSerialProductTEMP person)
        {
            // Deletes the row matching the object's primary key on a connection that is closed
            // afterwards. Exceptions propagate to the caller. Otherwise the method returns true.
            using (SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentTempSerialN(), true))
            {
                conn.Delete(person);
            }
            return true;
        }
        public bool DeleteAllData()
        {
            using (SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentTempSerialN(), true))
            {
                conn.DeleteAll<MdlSerialProductTEMP>();
            }
            return true;
        }


    }
    /// <summary>
    /// Works on the main serial-number database, where ReservedItem marks serial numbers already
    /// taken.
    /// </summary>
    public class TodoItemRepositoryItems
    {
        private readonly SQLiteAsyncConnection sqlConnection;

        public TodoItemRepositoryItems()
        {
            // Opens the main serial database with DateTime stored as ticks and creates the
            // MdlSerialProduct table if it is missing.
            sqlConnection = new SQLiteAsyncConnection(DatabaseFilePathRetriever.GetPathAgentSerialN(), true);
            sqlConnection.CreateTableAsync<MdlSerialProduct>();
        }

        public async Task<List<MdlSerialProduct>> GetToDoItems()
        {
            return await sqlConnection.Table<MdlSerialProduct>().ToListAsync();
        }
        public virtual async Task AddRangeAsync(IEnumerable<MdlSerialProduct> entities)
        {
            // sqlite-net inserts the whole batch inside one transaction by default.
            await sqlConnection.InsertAllAsync(entities);
        }
        public async Task<MdlSerialProduct> GetToDoItem(string ItemSerialNumber)
        {
            // Reserved rows are excluded, so a serial number marked by UpdateToDoItem returns null
            // until DelteCheckitemsItem clears its flag.
            return await sqlConnection.Table<MdlSerialProduct>().Where(SerialN => SerialN.SerialNo == ItemSerialNumber && SerialN.ReservedItem != true).FirstOrDefaultAsync();
        }
        public async Task UpdateToDoItem(string ItemSerialNumber)
        {

            try
            {
                // Both values are passed as parameters. SQLite errors are caught and not rethrown.
                await sqlConnection.ExecuteAsync("UPDATE AgentSerialTB SET ReservedItem=? WHERE SerialNo=?", true, ItemSerialNumber);
            }
            catch (SQLiteException SQLiteException)
            {
                SQLiteException.ToString();
            }
            catch (Exception e) { }
        }
        public async Task AddToDoItem(MdlSerialProduct todoItem)
        {
            await sqlConnection.InsertAsync(todoItem);
        }
        public async Task DeleteToDoItem(MdlSerialProduct todoItem)
        {
            await sqlConnection.DeleteAsync(todoItem);
        }

        public async Task DeleteAllToDoItems(MdlSerialProduct todoItem)
        {
            await sqlConnection.DeleteAllAsync<MdlSerialProduct>();
        }
        public bool deleteTablePerson(MdlSerialProduct person)
        {
            using (SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentSerialN(), true))
            {
                conn.Delete(person);
            }
            return true;
        }
        public bool DeleteAllData()
        {
            // Removes every MdlSerialProduct row on a connection that is closed afterwards, then
            // returns true.
            using (SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentSerialN(), true))
            {
                conn.DeleteAll<MdlSerialProduct>();
            }
            return true;
        }
    }
}
