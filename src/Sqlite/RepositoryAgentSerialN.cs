/*
 * Reads and writes MdlSerialProduct and AgentSerailNMDL rows in the one SQLite file named by
 * DatabaseFilePathRetriever.GetPathAgentSerialN. The constructor opens a synchronous and an async
 * connection to that file and creates the tables. The synchronous connection serves the other
 * members, except the last two deletes, which open and dispose their own. Lookups by serial skip
 * reserved rows, and raw UPDATEs on AgentSerialTB set or clear that reservation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Android.Widget;
using SQLite;
using aldevo.Models;

namespace aldevo.Sqlite
{
    class RepositoryAgentSerialN
    {
        private readonly SQLiteConnection sqlConnection;
        private readonly SQLiteAsyncConnection sqlConnectionAsync;
        #region Constructors

        public RepositoryAgentSerialN()
        {
            // Every connection here passes storeDateTimeAsTicks: true, so all of them read and
            // write DateTime values in the same form.
            sqlConnection = new SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentSerialN(), storeDateTimeAsTicks: true);
            sqlConnection.CreateTable<MdlSerialProduct>();
            sqlConnection.CreateTable<AgentSerailNMDL>();

            sqlConnectionAsync = new SQLiteAsyncConnection(DatabaseFilePathRetriever.GetPathAgentSerialN(), storeDateTimeAsTicks: true);
            // This call is not awaited, so the constructor does not wait for it; the synchronous
            // call above has already created this table.
            sqlConnectionAsync.CreateTableAsync<MdlSerialProduct>();

        }
        public MdlSerialProduct GetToDoItem(string ItemSerialNumber)
        {
        
            // Returns null when no unreserved row matches; a serial set by UpdateToDoItem is
            // hidden here until UpdateReserverdItemFalse clears it.
            return sqlConnection.Table<MdlSerialProduct>().Where(SerialNTB => SerialNTB.SerialNo == ItemSerialNumber && SerialNTB.ReservedItem == false).FirstOrDefault();
        }
        #endregion
        #region ToDoItem Methods
        public virtual void AddSerialNItem(List<MdlSerialProduct> entities)
        {
            // By default, sqlite-net's InsertAll runs the whole list in one transaction.
            sqlConnection.InsertAll(entities);
        }
        public void AddSerialNItemNoList(MdlSerialProduct entities)
        {

            sqlConnection.Insert( entities);
        }
        public virtual void AddRange(IEnumerable<MdlSerialProduct> entities)
        {
           
           
            sqlConnection.InsertAll(entities);
            
            
           
        }
        public async Task UpdateReserverdItemFalse(string ItemSerialNumber)
        {
            try
            {

                // Parameters bind in order: false goes to ReservedItem and the serial to SerialNo.
                // Every row with that serial changes, and an unknown serial changes none.
                sqlConnection.Execute("UPDATE AgentSerialTB SET ReservedItem=? WHERE SerialNo=?", false, ItemSerialNumber);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception ex)
            {
            }



        }
        public async Task UpdateToDoItem(string ItemSerialNumber)
        {
            try
            {

                // This is the same statement as UpdateReserverdItemFalse with true bound, so it
                // marks the serial reserved and hides it from GetToDoItem.
                sqlConnection.Execute("UPDATE AgentSerialTB SET ReservedItem=? WHERE SerialNo=?", true, ItemSerialNumber);
            }
            catch (SQLiteException e)
            {
                e.ToString();
            }
            catch (Exception ex)
            {
            }


        }

        public List<MdlSerialProduct> GetItemsNotDone()
        {

            // The query reads rows whose Done column equals 0 and maps them onto MdlSerialProduct.
            return sqlConnection.Query<MdlSerialProduct>("SELECT * FROM [AgentSerialTB] WHERE [Done] = 0");
        }
        #endregion
        #region Person Methods
        public virtual void Update(MdlSerialProduct entity)
        {
           
            sqlConnection.Update(entity); 
        }
        public void DeleteToDoItem(AgentSerailNMDL todoItem)
        {
            sqlConnection.Delete(todoItem);
        }
        public void DeleteAllToDoItems(AgentSerailNMDL todoItem)
        {
            // This empties the whole AgentSerailNMDL table through the shared connection.
            sqlConnection.DeleteAll<AgentSerailNMDL>();
        }


        public bool deleteTablePerson(AgentSerailNMDL person)
        {
            // reinitialize database connection and pass path to where your database is saved
            String databasePath = DatabaseFilePathRetriever.GetPathAgentSerialN();
            // A separate connection on the AgentSerialN database, closed when the block ends; true
            // is returned whenever Delete does not throw.
            using (SQLiteConnection conn = new SQLiteConnection(databasePath, storeDateTimeAsTicks: true))
            {
                conn.Delete(person);
                return true;
            }
        }
        public bool DeleteAllData() {
            string databasePath = DatabaseFilePathRetriever.GetPathAgentSerialN();
            using (SQLiteConnection conn = new SQLiteConnection(databasePath, storeDateTimeAsTicks: true))
            {
                // Only AgentSerailNMDL rows are removed here, and MdlSerialProduct rows stay. The
                // method returns true whenever DeleteAll does not throw.
                conn.DeleteAll<AgentSerailNMDL>();
                return true;
            }
        }
        #endregion
    }
}
