/*
 * Stores MdlLogin records in a SQLite database whose path comes from
 * DatabaseFilePathRetriever.GetPathAgentProfile. The async methods share one connection opened in
 * the constructor, which also starts creating the MdlLogin table. The two bool methods open their
 * own synchronous connection on each call.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using aldevo.Models;


namespace aldevo.Sqlite
{
    public class RepositoryAgentProfile
    {
        readonly SQLiteAsyncConnection sqlConnection;
        public RepositoryAgentProfile()
        {
            sqlConnection = new SQLiteAsyncConnection(DatabaseFilePathRetriever.GetPathAgentProfile(), true);
            sqlConnection.CreateTableAsync<MdlLogin>();
        }

        /// <summary>
        /// Reads every MdlLogin row into a list, so an empty table gives an empty list.
        /// </summary>
        public async Task<List<MdlLogin>> GetToDoItems() => await sqlConnection.Table<MdlLogin>().ToListAsync();


        public async Task AddAgentProfileItem(MdlLogin todoItem)
        {
            await sqlConnection.InsertAsync(todoItem);
        }

        public async Task DeleteToDoItem(MdlLogin todoItem)
        {
            // sqlite-net finds the row to delete by the object's primary key.
            await sqlConnection.DeleteAsync(todoItem);
        }

        public async Task DeleteAllToDoItems(MdlLogin todoItem)
        {
            await sqlConnection.DeleteAllAsync<MdlLogin>();
        }


        public bool deleteTablePerson(MdlLogin person)
        {
            
            // Each call opens the agent profile database and closes it when the block ends.
            using (var conn = new SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentProfile(), true))
            {
                conn.Delete(person);
                // Returns true whenever Delete does not throw, even if no row matched.
                return true;
            }
            
        }


        public bool DeleteAllData()
        {
            using (var conn = new SQLiteConnection(DatabaseFilePathRetriever.GetPathAgentProfile(), true))
            {
                // Clears the MdlLogin rows of the agent profile database.
                conn.DeleteAll<MdlLogin>();
                return true;

            }
        }


    }



}
