/*
 * Stores the app's local SQLite data: profile rows (MdlLogin), the stock of serial-numbered
 * products in AgentSerialTB, three scratch lists of serials (agent, customer and stockist temp
 * tables), agent levels, support contacts and notification history. The constructor opens a
 * synchronous and an asynchronous connection on the same database file and creates the tables;
 * most later methods use one of those two fields. A pick flow adds a serial to a temp table and
 * sets the matching AgentSerialTB row's ReservedItem to 'True', toggles each temp row's Checked
 * text between 'True' and 'False', and then either releases checked serials in the stock table and
 * drops them from the temp list, or deletes the listed serials from stock. Many write methods turn
 * a SQLiteException into false or ignore it, so true often means only that nothing threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;

using aldevo.Models;
namespace aldevo.Sqlite
{
    /// <summary>
    /// Raw SQL here names tables as literal strings (AgentSerialTB, AgentSerialTEMPTB,
    /// CustomerSerialTEMPTB, StockistSerialTEMPTB, NotificationHistoryTB, SMemberProfile,
    /// AgentLevelsTB), so those names must stay in step with the tables the models create.
    /// </summary>
    public class RepositorySqlTBConn
    {
        /// <summary>
        /// Used by the Task-returning methods; it is opened on the same file as sqlConnection, so
        /// rows committed through either connection are seen by the other.
        /// </summary>
        private readonly SQLiteAsyncConnection sqlConnectionAsync;
        /// <summary>
        /// Used by the synchronous methods. If its construction throws, the constructor swallows
        /// the error and this stays null, so every later call on it throws NullReferenceException.
        /// </summary>
        private readonly SQLiteConnection sqlConnection;
        private readonly string ConnectionString;

        public RepositorySqlTBConn()
        {
            // Both connections pass true as the second argument, so DateTime values are stored as
            // ticks on each; GetLAstitemDate relies on this when it reads CreatedDate back.
            try
            {
               sqlConnection = new SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentProfile(), true);
               sqlConnection.CreateTable<MdlLogin>();
               sqlConnection.CreateTable<MdlSerialProduct>();
               sqlConnection.CreateTable<CustomerTempSerailMDL>();
               sqlConnection.CreateTable<MdlSerialProductTEMP>();
               sqlConnection.CreateTable<MdlAgentLevel>();
               sqlConnection.CreateTable<NotificationHistory>();
                sqlConnection.CreateTable<aldevo.Models.MdlSerialProductStockistTEMP>();
                sqlConnection.CreateTable<ContactSupport>();

                // The CreateTableAsync calls below are started without being awaited, so the
                // constructor returns before they finish; the synchronous CreateTable calls above
                // have already created the tables in the same file.
                sqlConnectionAsync = new SQLiteAsyncConnection(DatabaseFilePathRetriever.GetPathAgentProfile(), true);

               sqlConnectionAsync.CreateTableAsync<MdlLogin>();
               sqlConnectionAsync.CreateTableAsync<MdlSerialProduct>();
               sqlConnectionAsync.CreateTableAsync<CustomerTempSerailMDL>();
               sqlConnectionAsync.CreateTableAsync<MdlSerialProductTEMP>();
                sqlConnectionAsync.CreateTableAsync<MdlAgentLevel>();
                sqlConnectionAsync.CreateTableAsync<NotificationHistory>();
                sqlConnectionAsync.CreateTableAsync<aldevo.Models.MdlSerialProductStockistTEMP>();
                sqlConnectionAsync.CreateTableAsync<ContactSupport>();
            }
            catch (SQLiteException e)
            {
                // The exception is discarded, so a failed setup leaves a half-built object and no
                // error reaches the caller.
                e.ToString();
            }
         

        }
        #region Profile section Tables
        /// <summary>
        /// Same query as GetAgentProfileInfo, but a SQLiteException (for example after
        /// DeleteMemberProfile drops the table) propagates instead of becoming null.
        /// </summary>
        public MdlLogin GetAllAgentDAta()
        {
            return sqlConnection.Table<MdlLogin>().FirstOrDefault();
        }
        /// <summary>
        /// Returns the first MdlLogin row, or null when the table is empty or the query raises a
        /// SQLiteException.
        /// </summary>
        public MdlLogin GetAgentProfileInfo()
        {
            try
            {
                return sqlConnection.Table<MdlLogin>().FirstOrDefault();
            }
            catch (SQLite.SQLiteException e)
            {
                return null;
            }
        }
        /// <summary>
        /// Inserts without any try, so a failing insert throws to the caller; true is returned only
        /// when the insert succeeded.
        /// </summary>
        public virtual bool InsertAgentProfileItem(MdlLogin todoItem)
        {
            sqlConnection.Insert(todoItem);
            return true;
        }
        public bool DeleteAgentProfileItem()
        {
            // Clears MdlLogin rows but keeps the table, unlike DeleteMemberProfile, which also
            // drops it.
            sqlConnection.DeleteAll<MdlLogin>();

            return true;
        }
        #endregion
        #region Support information section  
        public virtual bool InsertSupportNumbers(List<ContactSupport> entities)
        {
            // InsertAll with true runs every insert in one transaction, so if one row fails the
            // whole batch is rolled back and the exception propagates.
            sqlConnection.InsertAll(entities, true);
            return true;
        }
        public async Task<List<ContactSupport>> GetSupportNumbers()
        {
            return await sqlConnectionAsync.Table<ContactSupport>().ToListAsync();
        }
        #endregion
        #region Product Serail numbers section alltables
        /// <summary>
        /// Appends to MdlSerialProduct in a single transaction; existing rows are not cleared
        /// first, so callers that reload the stock list clear it with deleteTableMAinSerial or
        /// DeleteItemsFromMain beforehand.
        /// </summary>
        public virtual bool InsertAllSerailNumbers(List<MdlSerialProduct> entities)
        {
            sqlConnection.InsertAll(entities, true);
            return true;

        }
        #endregion
        /// <summary>
        /// Clears every table the constructor created except NotificationHistory, so notifications
        /// survive this reset.
        /// </summary>
        public bool DeleteAllDataTB()
        {
            sqlConnection.DeleteAll<MdlLogin>();
            sqlConnection.DeleteAll<MdlSerialProduct>();
            sqlConnection.DeleteAll<CustomerTempSerailMDL>();
            sqlConnection.DeleteAll<MdlSerialProductTEMP>();
            sqlConnection.DeleteAll<MdlAgentLevel>();
            sqlConnection.DeleteAll<MdlSerialProductStockistTEMP>();
            sqlConnection.DeleteAll<ContactSupport>();

            return true;
        }

        /// <summary>
        /// After DropTable, MdlLogin queries on this instance fail until the table is created
        /// again, which only the constructor does; GetAgentProfileInfo then returns null while
        /// GetAllAgentDAta throws.
        /// </summary>
        public bool DeleteMemberProfile()
        {
            sqlConnection.DeleteAll<MdlLogin>();

            sqlConnection.DropTable<MdlLogin>();
            return true;
        }

        public virtual bool InsertAgentLevels(IEnumerable<MdlAgentLevel> entities)
        {
            // One transaction for the whole batch; an empty sequence inserts nothing and still
            // returns true.
            sqlConnection.InsertAll(entities, true);
            return true;

        }
        public virtual bool DeleteAgentLevels()
        {
            sqlConnection.Execute("Delete FROM AgentLevelsTB ");
            return true;
        }
        /// <summary>
        /// Returns the List as IEnumerable; the query runs when awaited, not when enumerated.
        /// </summary>
        public async Task<IEnumerable<MdlAgentLevel>> GetAgentLevels()
        {

            return await sqlConnectionAsync.Table<MdlAgentLevel>().ToListAsync();
        }
        /// <summary>
        /// StatesMdl is not among the tables the constructor creates, so this query depends on that
        /// table already existing in the file.
        /// </summary>
        public async Task<List<StatesMdl>> GetStates()
        {

            return await sqlConnectionAsync.Table<StatesMdl>().ToListAsync();
        }

        public async Task<List<MdlSerialProductTEMP>> GetAgentTempItems()
        {

            return await sqlConnectionAsync.Table<MdlSerialProductTEMP>().ToListAsync();
        }
        /// <summary>
        /// Find with a predicate returns the first matching stock row, or null when the serial is
        /// not in AgentSerialTB.
        /// </summary>
        public MdlSerialProduct CheckReservedItems(string ItemSerialNumber)
        {

            return sqlConnection.Find<MdlSerialProduct>(x => x.SerialNo == ItemSerialNumber);
        }
        public MdlSerialProductTEMP CheckItemAvailableTemp(string ItemSerialNumber)
        {
            try
            {
                // The Where is translated to SQL with a bound parameter, so FirstOrDefault reads
                // at most one row; null means the serial is not yet in the agent temp list, and a
                // SQLiteException also gives null.
                return sqlConnection.Table<MdlSerialProductTEMP>().Where(SerialN => SerialN.SerialNo == ItemSerialNumber).FirstOrDefault();
            }
            catch (SQLite.SQLiteException e)
            {
                return null;
            }
        }
        public CustomerTempSerailMDL CheckCustoemrItemAvailableTemp(string ItemSerialNumber)
        {

            // Returns null when the serial is not in the customer temp list; unlike
            // CheckItemAvailableTemp, a SQLiteException here propagates.
            return sqlConnection.Table<CustomerTempSerailMDL>().Where(SerialN => SerialN.SerialNo == ItemSerialNumber).FirstOrDefault();
        }
        public async Task CustomerAddItemTemp(CustomerTempSerailMDL SerailTemo)
        {
            // The insert sits outside the try, so if it fails the exception reaches the caller and
            // the reservation below never runs.
            await sqlConnectionAsync.InsertAsync(SerailTemo);


            try
            {
                // bool.ToString() yields "True", so for serial "S1" this runs UPDATE AgentSerialTB
                // SET ReservedItem='True' WHERE SerialNo='S1'. Any failure here is swallowed,
                // which can leave the temp row inserted while the stock row stays unreserved.
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTB SET ReservedItem='" + true.ToString() + "' WHERE SerialNo=?", SerailTemo.SerialNo);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task AgentAddItemTemp(MdlSerialProductTEMP SerailTemo)
        {
            // Same two-step pattern as CustomerAddItemTemp: the insert can throw to the caller,
            // the reservation update cannot.
            await sqlConnectionAsync.InsertAsync(SerailTemo);
            try
            {
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTB SET ReservedItem='" + true.ToString() + "' WHERE SerialNo=?", SerailTemo.SerialNo);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }
        }



        /// <summary>
        /// Same query as GetAgentTempItems.
        /// </summary>
        public async Task<List<MdlSerialProductTEMP>> GetAllAgentTempItems()
        {

            return await sqlConnectionAsync.Table<MdlSerialProductTEMP>().ToListAsync();
        }
        public async Task<List<CustomerTempSerailMDL>> GetAllCustomerTempItems()
        {

            return await sqlConnectionAsync.Table<CustomerTempSerailMDL>().ToListAsync();
        }
        public bool DeleteAllAgentTempItems()
        {
            // Clears the agent temp list without touching ReservedItem in AgentSerialTB, so
            // serials reserved by AgentAddItemTemp stay marked 'True'.
            sqlConnection.Execute("Delete FROM AgentSerialTEMPTB ");
            return true;
        }
        public bool DeleteAllCustomerTempItems()
        {
            sqlConnection.Execute("Delete FROM CustomerSerialTEMPTB ");
            return true;
        }
        public async Task UpdateUncheckAll()
        {

            try
            {
                // Sets Checked to the text 'False' on every agent temp row;
                // UpdateCheckitemsItemFalse does the same synchronously and reports errors as
                // false.
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + false.ToString() + "'");

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task UpdateUncheckAllCustomer()
        {

            try
            {
                // Customer counterpart of UpdateUncheckAll; same statement as
                // UpdateUncheckAllCustomer1.
                await sqlConnectionAsync.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + false.ToString() + "'");

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task UpdateCheckItem(string ItemSerialNumber)
        {

            try
            {
                // Only rows whose SerialNo equals the bound value change; an unknown serial
                // updates nothing and raises no error.
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task UpdateUncheckItems(string ItemSerialNumber)
        {

            try
            {
                // Clears the tick for one serial, the reverse of UpdateCheckItem.
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTEMPTB SET Checked='" + false.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public virtual bool UpdateReservedItemsFromTemp()
        {
            try
            {
                // Inside the subquery the unqualified SerialNo resolves to t2, so its condition
                // compares t2's column with itself and the subquery yields every non-null serial
                // in the agent temp table; all of those stock rows become ReservedItem='True'.
                sqlConnection.Execute("  UPDATE AgentSerialTB  SET ReservedItem = '" + true.ToString() + "' WHERE SerialNo IN(SELECT SerialNo FROM AgentSerialTEMPTB t2 WHERE t2.SerialNo = SerialNo)");
                return true;
            }
            catch (SQLiteException e)
            {
                e.ToString();
                return false;
            }




        }
        /// <summary>
        /// Same query as GetAllCustomerTempItems.
        /// </summary>
        public async Task<List<CustomerTempSerailMDL>> GetCustomerTempItems()
        {

            return await sqlConnectionAsync.Table<CustomerTempSerailMDL>().ToListAsync();
        }
        public async Task UpdateReservedItems(string ItemSerialNumber)
        {
            try
            {
                // Reserves one stock row by serial without adding anything to a temp table.
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTB SET ReservedItem='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Contains no await, so despite the Task it runs synchronously on the calling thread
        /// through sqlConnection and completes before returning.
        /// </summary>
        public async Task UpdateToDoItem(string ItemSerialNumber)
        {
            try
            {
                sqlConnection.Execute("UPDATE AgentSerialTB SET ReservedItem='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        /// <summary>
        /// Inserts into the MdlSerialProduct table in one transaction; there is no try, so a
        /// failing row throws and the batch rolls back.
        /// </summary>
        public virtual void AddAllDataToTemp(IEnumerable<MdlSerialProduct> entities) { sqlConnection.InsertAll(entities, true); }
        public bool UpdateMainTablereserved()
        {
            try
            {
                // Releases the serials ticked in the agent temp list by setting their stock rows
                // back to ReservedItem='False'. It reads Checked='True' from AgentSerialTEMPTB, so
                // it must run before DelteCheckitemsItem removes those rows, or nothing is
                // released.
                sqlConnection.Execute("  UPDATE AgentSerialTB  SET ReservedItem = '" + false.ToString() + "' WHERE SerialNo IN(SELECT SerialNo FROM AgentSerialTEMPTB t2 WHERE t2.Checked='" + true.ToString() + "')");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }




        }
        public bool UpdateMainTablereservedCustomer()
        {
            try
            {
                // Customer counterpart of UpdateMainTablereserved; run it before
                // DelteCheckitemsItemCustomer for the same reason.
                sqlConnection.Execute("  UPDATE AgentSerialTB  SET ReservedItem = '" + false.ToString() + "' WHERE SerialNo IN(SELECT SerialNo FROM CustomerSerialTEMPTB t2 WHERE t2.Checked='" + true.ToString() + "')");
              
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }




        }
        public bool DelteCheckitemsItem()
        {
            try
            {
                // Removes only ticked rows; rows with Checked='False' stay in the agent temp list.
                sqlConnection.Execute("DELETE FROM AgentSerialTEMPTB WHERE Checked='" + true.ToString() + "'");
               
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool DelteCheckitemsItemCustomer()
        {
            try
            {
                // Removes the ticked rows from the customer temp list; pair it with
                // UpdateMainTablereservedCustomer first so their stock rows are released.
                sqlConnection.Execute("DELETE FROM CustomerSerialTEMPTB WHERE Checked='" + true.ToString() + "'");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public MdlSerialProduct GetLastItemDate()
        {

            // Skips rows whose SerialNo is the empty string, then takes the row with the highest
            // CreatedDate; null when no row qualifies.
            return sqlConnection.Table<MdlSerialProduct>().Where(x => x.SerialNo != "").OrderByDescending(y => y.CreatedDate).FirstOrDefault();

        }
        public MdlSerialProduct GetLastItemMdlSerial()
        {

            // Like GetLastItemDate but without the SerialNo filter.
            return sqlConnection.Table<MdlSerialProduct>().OrderByDescending(y => y.CreatedDate).FirstOrDefault();

        }
        public string GetLAstitemDate()
        {
            try
            {
                // CreatedDate is stored as ticks, so the latest one is read back as a DateTime and
                // written in SQLite's datetime form; an empty table gives 0001-01-01 00:00:00.
                var items = sqlConnection.ExecuteScalar<DateTime>("select  max (CreatedDate) FROM AgentSerialTB  LIMIT 1");

                return items.ToString("yyyy-MM-dd HH:mm:ss");

            }
            catch (SQLiteException e)
            {

                // Callers get the literal "error" rather than a date string, so they must test for
                // it before parsing the result.
                return "error";
            }
        }
        public string GetAllOnepayProduct()
        {
            try
            {
                // Execute returns an integer result count, which is converted to text; a
                // SQLiteException gives "error".
                var items = sqlConnection.Execute("SELECT cpbalance FROM [dbo].[tb_agent_credit_topup_success] where [agentcode] = @agentcode");

                return items.ToString();

            }
            catch (SQLiteException e)
            {

                return "error";
            }
        }
        public bool DeleteItemsFromMain()
        {
            try
            {
                // Empties the whole stock table, with the same effect as deleteTableMAinSerial
                // except that failures come back as false.
                sqlConnection.Execute("DELETE FROM AgentSerialTB");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool DeleteSoldItemsFromMain(List<string> SerialNumbers)
        {
            try
            {
                // Runs one DELETE per serial with no transaction, so a failure partway leaves
                // earlier deletions in place and returns false. An empty list deletes nothing and
                // returns true; a null list throws NullReferenceException, which is not caught.
                SerialNumbers.ForEach(x => sqlConnection.Execute("DELETE FROM AgentSerialTB WHERE SerialNo=?", x));
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool DeleteItemsFromMainCustomer()
        {
            try
            {
                // Deletes from stock every serial in the customer temp list, checked or not; call
                // it before DeleteCustomerTemp, which empties the list this subquery reads.
                sqlConnection.Execute("DELETE FROM AgentSerialTB WHERE SerialNo IN(SELECT SerialNo FROM CustomerSerialTEMPTB )");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool DeleteCustomerTemp()
        {
            try
            {
                // Empties the customer temp list with no change to ReservedItem in AgentSerialTB.
                sqlConnection.Execute("DELETE FROM CustomerSerialTEMPTB");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool CheckExistItem()
        {
            try
            {
                // True when the stock table holds at least one serial.
                return sqlConnection.ExecuteScalar<int>("Select COUNT(SerialNo) from AgentSerialTB") > 0;
            }
            catch (SQLiteException e)
            {
                // A SQLiteException, such as a missing table, also reads as "no items".
                return false;
            }
        }
        public bool DeleteAgentTemp()
        {
            try
            {
                // Same effect as DeleteAllAgentTempItems, but failures return false instead of
                // throwing.
                sqlConnection.Execute("DELETE FROM AgentSerialTEMPTB");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool DeleteAllData()
        {
            // The agent temp table lives in the app's one database file, like every other table.
            using (SQLiteConnection conn = new  SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentTempSerialN(), true))
            {
                // The using block disposes this extra connection before returning, whatever
                // DeleteAll does.
                conn.DeleteAll<MdlSerialProductTEMP>();
                return true;
            }
        }

        public bool deleteTableMAinSerial()
        {
            // Has no try, so failures throw; DeleteItemsFromMain runs the same delete and reports
            // failure as false.
            sqlConnection.Execute("Delete FROM AgentSerialTB ");
            return true;
        }
        public bool deleteTableProfileInfoTerial()
        {
            // Returns true without touching the database.
            return true;
        }
       
        /// <summary>
        /// Narrower than DeleteAllDataTB: stockist temp and support rows are kept, as are
        /// notifications.
        /// </summary>
        public bool DeleteAllDataBase()
        {
            sqlConnection.DeleteAll<MdlLogin>();
            sqlConnection.DeleteAll<MdlSerialProduct>();
            sqlConnection.DeleteAll<CustomerTempSerailMDL>();
            sqlConnection.DeleteAll<MdlSerialProductTEMP>();
            sqlConnection.DeleteAll<MdlAgentLevel>();

            return true;
        }
        #region Notification Section
        public virtual bool InsertNotificationItems(IEnumerable<NotificationHistory> entities)
        {
            // One transaction for the batch; existing notifications are not removed, so inserting
            // the same notifications again adds duplicate rows unless the model's keys prevent it.
            sqlConnection.InsertAll(entities, true);
            return true;

        }

        public bool DelNotificatyion(int NSCode)
        {
            try
            {
                // The number is placed inside quotes in the SQL text, so NSCode 42 runs DELETE
                // FROM NotificationHistoryTB WHERE NSCode='42'.
                sqlConnection.Execute("DELETE FROM NotificationHistoryTB WHERE NSCode='" + NSCode.ToString() + "'");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public virtual bool DelNotificatyion(NotificationHistory todoItem)
        {
            // NotificationHistory has no primary key, so the row goes by its NSCode.
            sqlConnectionAsync.ExecuteAsync("DELETE FROM NotificationHistoryTB WHERE NSCode=?", todoItem.NSCode);
            // ExecuteAsync's task is not awaited, so true comes back before the delete has run and
            // any failure stays inside that task.
            return true;
        }
        public bool UpdateNotificatyion(string NSCode)
        {
            try
            {
                // Marks the notification read, the one change the app makes to a stored one.
                sqlConnection.Execute("Update NotificationHistoryTB SET StatusRead=? WHERE NSCode=?", true, NSCode);
                // Returns true even when no row has that NSCode, since only a SQLiteException
                // leads to false.
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public async Task<List<NotificationHistory>> GetNotification()
        {
            try
            {
                // Returns null instead of an empty list on a SQLiteException, so callers check for
                // null.
                return await sqlConnectionAsync.Table<NotificationHistory>().ToListAsync();
            }
            catch (SQLiteException e)
            {
                return null;
            }
        }
        public async Task NotificationItemTemp(List<NotificationHistory> NotificationTemo)
        {
            // Not wrapped in try, so a failed batch insert faults the returned task;
            // AddToNotificationAsync swallows SQLiteException instead.
            await sqlConnectionAsync.InsertAllAsync(NotificationTemo);
        }

        public bool updateNotification(NotificationHistory MemberProf)
        {
            try
            {
                // Query runs the UPDATE and returns an empty list that is discarded. StatusRead is
                // bound as a parameter, so the caller's value, read or unread, is written.
                sqlConnection.Query<NotificationHistory>("UPDATE NotificationHistoryTB set StatusRead=? Where NSCode=?",
                     MemberProf.StatusRead, MemberProf.NSCode);
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }

        public int COuntNotification()
        {
            try
            {
                // Counts unread rows in SQL. 0 means either no unread notifications or a
                // SQLiteException, and callers cannot tell which.
                return sqlConnection.Table<NotificationHistory>().Where(SerialN => SerialN.StatusRead == false ).Count();
            }
            catch (SQLiteException e)
            {
                return 0;
            }
        }
        #endregion
        public MdlLogin GetAgentLevelSellLimits()
        {

            // Skips MdlLogin rows whose MemberCode is null and returns the first remaining one, or
            // null.
            return sqlConnection.Table<MdlLogin>().Where(x => x.MemberCode != null ).FirstOrDefault();
        }
        public bool updateProfileTable(MdlLogin MemberProf)
        {
            try
            {
                // Updates only ImageUrl in SMemberProfile for the matching MemberCode; zero
                // matched rows still return true.
                sqlConnection.Query<MdlLogin>("UPDATE SMemberProfile set ImageUrl=? Where MemberCode=?",
                      MemberProf.ImageUrl, MemberProf.MemberCode);

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool updateProfileTableEd(MdlLogin MemberProf)
        {
            try
            {
                // Writes twelve profile columns for the row keyed by MemberCode; the arguments
                // bind in the order of the placeholders, so adding a column means adding its value
                // at the same position.
                sqlConnection.Query<MdlLogin>("UPDATE SMemberProfile set MemberName=?, IC_No=?,PhoneNo=?, Gender=?, DOB=?, Country=?, State=?, City=?,"+
                    " Address1=?, Address2=?, Address3=? Where MemberCode=?",
                      MemberProf.MemberName, MemberProf.IC_No, MemberProf.PhoneNo,MemberProf.Gender,MemberProf.DOB,
MemberProf.Country, MemberProf.State, MemberProf.City, MemberProf.Address1,MemberProf.Address2,MemberProf.Address3, MemberProf.MemberCode);

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public virtual bool AddNotificationOnmsg(NotificationHistory todoItem)
        {

            // The insert task is not awaited, so true is returned before the row is written and a
            // failed insert is not reported.
            sqlConnectionAsync.InsertAsync(todoItem);
            return true;
        }

        public bool UpdateCheckitemsItemTrue()
        {
            try
            {
                // Ticks every agent temp row, the synchronous counterpart of a select-all before
                // UpdateMainTablereserved or DelteCheckitemsItem.
                sqlConnection.Execute("update AgentSerialTEMPTB set Checked='" + true.ToString() + "'");
             
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
       
        public bool UpdateCheckitemsItemFalse()
        {
            try
            {
                // Same statement as UpdateUncheckAll, run synchronously, and reports a
                // SQLiteException as false.
                sqlConnection.Execute("update AgentSerialTEMPTB set Checked='" + false.ToString() + "'");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
      

        public bool UpdateCustomerCheckitemsItemTrue()
        {
            try
            {
                // Ticks every customer temp row, so a following UpdateMainTablereservedCustomer
                // releases them all.
                sqlConnection.Execute("update CustomerSerialTEMPTB set Checked='" + true.ToString() + "'");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }

        public bool UpdateCustomerCheckitemsItemFalse()
        {
            try
            {
                // Clears every tick in the customer temp list.
                sqlConnection.Execute("update CustomerSerialTEMPTB set Checked='" + false.ToString() + "'");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public async Task UpdateCustomerTempFalse(string ItemSerialNumber)
        {

            try
            {
                // Unticks a single customer temp row by serial; all errors are swallowed.
                await sqlConnectionAsync.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + false.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }

        public async Task UpdateCustomerTempTrue(string ItemSerialNumber)
        {

            try
            {
                // Ticks a single customer temp row by serial; an unknown serial changes nothing.
                await sqlConnectionAsync.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public NotificationHistory GetNotificationDetailsPage(int NSCode)
        {

            // Rows are filtered to one NSCode before ordering by that same NSCode, so the order
            // has no effect and this returns the first row with that code, or null.
            return sqlConnection.Table<NotificationHistory>().Where(x => x.NSCode == NSCode).OrderByDescending(y => y.NSCode).FirstOrDefault();

        }
        public async Task<double> GetCustomerTottalPrice()
        {
            try
            {
                // SellPrice_1 is cast to a floating value before summing, so rows '10.5' and '4.5'
                // give 15.0. An empty table makes SUM return NULL; that case, like any exception,
                // comes back as 0.0.
                return await sqlConnectionAsync.ExecuteScalarAsync<double>("select sum(cast(SellPrice_1 as double)) from CustomerSerialTEMPTB");
            }
            catch (SQLiteException e)
            {
                e.ToString();
                return 0.0;
            }
            catch (Exception e)
            {
                return 0.0;
            }
        }


        #region Stockist Transfer Section
        /// <summary>
        /// Stockist temp counterpart of GetAllAgentTempItems.
        /// </summary>
        public async Task<List<MdlSerialProductStockistTEMP>> GetAllAgentTempItems1()
        {

            return await sqlConnectionAsync.Table<MdlSerialProductStockistTEMP>().ToListAsync();
        }
        /// <summary>
        /// Reads the whole MdlSerialProduct table.
        /// </summary>
        public async Task<List<MdlSerialProduct>> GetAllAgentTempItemsOC()
        {

            return await sqlConnectionAsync.Table<MdlSerialProduct>().ToListAsync();
        }
        public bool DeleteAllAgentTempItems1()
        {
            // Clears the stockist temp list without releasing reservations in AgentSerialTB.
            sqlConnection.Execute("Delete FROM StockistSerialTEMPTB ");
            return true;
        }
        public bool DeleteAllCustomerTempItems1()
        {
            // Same statement as DeleteAllCustomerTempItems.
            sqlConnection.Execute("Delete FROM CustomerSerialTEMPTB ");
            return true;
        }
        public async Task AgentAddItemTemp1(MdlSerialProductStockistTEMP SerailTemo)
        {
            // Stockist version of AgentAddItemTemp: the insert can throw, the reservation update
            // cannot.
            await sqlConnectionAsync.InsertAsync(SerailTemo);
            try
            {
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTB SET ReservedItem='" + true.ToString() + "' WHERE SerialNo=?", SerailTemo.SerialNo);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }
        }

        public async Task AgentAddItemTempOC(MdlSerialProduct SerailTemo)
        {
            // Inserts into the MdlSerialProduct table, then sets that serial's AgentSerialTB row
            // to ReservedItem='True', ignoring any error in the second step.
            await sqlConnectionAsync.InsertAsync(SerailTemo);
            try
            {
                await sqlConnectionAsync.ExecuteAsync("UPDATE AgentSerialTB SET ReservedItem='" + true.ToString() + "' WHERE SerialNo=?", SerailTemo.SerialNo);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }
        }
        public MdlSerialProductStockistTEMP CheckItemAvailableTemp1(string ItemSerialNumber)
        {

            // Returns null when the serial is not in the stockist temp list; a SQLiteException
            // propagates.
            return sqlConnection.Table<MdlSerialProductStockistTEMP>().Where(SerialN => SerialN.SerialNo == ItemSerialNumber).FirstOrDefault();
        }

        public async Task UpdateUncheckAll1()
        {

            try
            {
                // Unticks every stockist temp row; errors are swallowed.
                await sqlConnectionAsync.ExecuteAsync("UPDATE StockistSerialTEMPTB SET Checked='" + false.ToString() + "'");

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task UpdateUncheckAllCustomer1()
        {

            try
            {
                // Same statement as UpdateUncheckAllCustomer.
                await sqlConnectionAsync.ExecuteAsync("UPDATE CustomerSerialTEMPTB SET Checked='" + false.ToString() + "'");

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task UpdateCheckItem1(string ItemSerialNumber)
        {

            try
            {
                // Ticks one stockist temp row by serial.
                await sqlConnectionAsync.ExecuteAsync("UPDATE StockistSerialTEMPTB SET Checked='" + true.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public async Task UpdateUncheckItems1(string ItemSerialNumber)
        {

            try
            {
                // Unticks one stockist temp row by serial.
                await sqlConnectionAsync.ExecuteAsync("UPDATE StockistSerialTEMPTB SET Checked='" + false.ToString() + "' WHERE SerialNo=?", ItemSerialNumber);

            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception e)
            {
            }

        }
        public virtual bool UpdateReservedItemsFromTemp1()
        {
            try
            {
                // As in UpdateReservedItemsFromTemp, the subquery's condition compares t2's column
                // with itself, so every non-null serial in StockistSerialTEMPTB is reserved in
                // stock.
                sqlConnection.Execute("  UPDATE AgentSerialTB  SET ReservedItem = '" + true.ToString() + "' WHERE SerialNo IN(SELECT SerialNo FROM StockistSerialTEMPTB t2 WHERE t2.SerialNo = SerialNo)");
                return true;
            }
            catch (SQLiteException e)
            {
                e.ToString();
                return false;
            }




        }
        public bool UpdateMainTablereserved1()
        {
            try
            {
                // Releases stock rows for serials ticked in the stockist temp list; run it before
                // DelteCheckitemsItem1, which deletes those ticked rows.
                sqlConnection.Execute("  UPDATE AgentSerialTB  SET ReservedItem = '" + false.ToString() + "' WHERE SerialNo IN(SELECT SerialNo FROM StockistSerialTEMPTB t2 WHERE t2.Checked='" + true.ToString() + "')");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }




        }
        public bool UpdateMainTablereservedCustomer1()
        {
            try
            {
                // Same statement as UpdateMainTablereservedCustomer.
                sqlConnection.Execute("  UPDATE AgentSerialTB  SET ReservedItem = '" + false.ToString() + "' WHERE SerialNo IN(SELECT SerialNo FROM CustomerSerialTEMPTB t2 WHERE t2.Checked='" + true.ToString() + "')");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }




        }
        public bool DelteCheckitemsItem1()
        {
            try
            {
                // Removes ticked rows from the stockist temp list.
                sqlConnection.Execute("DELETE FROM StockistSerialTEMPTB WHERE Checked='" + true.ToString() + "'");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }

        public bool DeleteItemsFromMain1()
        {
            try
            {
                // Deletes from stock every serial in the stockist temp list, checked or not; call
                // it before DeleteAgentTemp1 empties that list.
                sqlConnection.Execute("DELETE FROM AgentSerialTB WHERE SerialNo IN(SELECT SerialNo FROM StockistSerialTEMPTB )");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }


        public bool DeleteAgentTemp1()
        {
            try
            {
                // Empties the stockist temp list and reports a SQLiteException as false.
                sqlConnection.Execute("DELETE FROM StockistSerialTEMPTB");
                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public bool DeleteAllData1()
        {
            // Opens a separate short-lived connection on the file returned by GetPath and clears
            // the stockist temp rows there; the using block closes it before returning.
            using (SQLiteConnection conn = new SQLiteConnection(DatabaseFilePathRetriever.GetPath(), true))
            {
                conn.DeleteAll<MdlSerialProductStockistTEMP>();
                return true;
            }
        }
        #endregion
        public bool UpdateCheckitemsItemTrue1()
        {
            try
            {
                // Ticks every stockist temp row.
                sqlConnection.Execute("update StockistSerialTEMPTB set Checked='" + true.ToString() + "'");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }

        public bool UpdateCheckitemsItemFalse1()
        {
            try
            {
                // Unticks every stockist temp row.
                sqlConnection.Execute("update StockistSerialTEMPTB set Checked='" + false.ToString() + "'");

                return true;
            }
            catch (SQLiteException e)
            {
                return false;
            }
        }
        public MdlSerialProduct CheckReservedItems1(string ItemSerialNumber)
        {

            // Same lookup as CheckReservedItems.
            return sqlConnection.Find<MdlSerialProduct>(x => x.SerialNo == ItemSerialNumber);
        }
        #region Notification
        public async Task<List<NotificationHistory>> GetNotificationH()
        {
            try
            {
                // Same query as GetNotification, returning null on a SQLiteException.
                return await sqlConnectionAsync.Table<NotificationHistory>().ToListAsync();
            }
            catch(SQLiteException e)
            {
                e.ToString();
                return null;
            }
        }
        public async Task  AddToNotificationAsync(List<NotificationHistory> todoItem)
        {
            try
            {
                // InsertAllAsync runs the batch in one transaction; a SQLiteException is
                // swallowed, so the caller cannot tell whether the rows were stored.
                await sqlConnectionAsync.InsertAllAsync(todoItem);
            }
            catch(SQLiteException e)
            {
                e.ToString();
            }
           
        }
       
       
        public async Task DeleteFromNotification(List<NotificationHistory> todoItem)
        {
            try
            {
                // NotificationHistory has no primary key, so each row goes by its NSCode. Every
                // exception is swallowed, so the caller cannot tell whether anything was deleted.
                foreach (var item in todoItem)
                    await sqlConnectionAsync.ExecuteAsync("DELETE FROM NotificationHistoryTB WHERE NSCode=?", item.NSCode);
            }
            catch
            {

            }
        }
        public NotificationHistory NotificationLastItemDate()
        {
            // Returns the notification with the latest Createdt, or null when the table is empty;
            // the if/else below passes that value through unchanged.
            var f = sqlConnection.Table<NotificationHistory>().OrderByDescending(p => p.Createdt).FirstOrDefault();
            if (f != null)
            {
                return f;
            }
            else
            {
                return null;
            }
        }
        public NotificationHistory notificationDeleteN(int NSCode)
        {
            // Only looks the row up by NSCode and returns it, or null; nothing is deleted here.
            var item = sqlConnection.Table<NotificationHistory>().Where(p => p.NSCode == NSCode).FirstOrDefault();
            
            if (item != null)
            {
                return item;
            }
            else
            {
                return null;
            }
        }
        public async Task AddReciveToNotification(NotificationHistory todoItem)
        {
            try
            {
                // Stores one received notification; a SQLiteException is swallowed, while other
                // exceptions fault the returned task.
                await sqlConnectionAsync.InsertAsync(todoItem);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
        }
        #endregion
    }
}
