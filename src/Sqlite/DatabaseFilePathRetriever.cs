/*
 * Builds the location of the app's SQLite file. Every method returns the same path, DBTesting.db3
 * inside the Personal special folder. As a result, every connection built from these methods,
 * whatever table it serves, opens one shared database file.
 */
using System;
using System.IO;
using Environment = System.Environment;
using Text = System.Text;
using Task = System.Threading.Tasks.Task;
using aldevo.Models;
using SQLite;
namespace aldevo.Sqlite
{
    public static class DatabaseFilePathRetriever
    {
        public static string GetPath()
        {
            // Path.Combine inserts the folder separator between the folder path and the file name.
            // The file itself is created when a SQLite connection first opens it, not here.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }
        public static string GetPathItemsTable()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }

        public static string GetPathAgentProfile()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }

        public static string GetPathAgentSerialN()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }

        public static string GetPathAgentTempSerialN()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }

        public static string GetPathCustomerTempSerialN()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }

        public static string ConnectionText()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DBTesting.db3");
        }
    }
}
