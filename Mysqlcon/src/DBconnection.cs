/*
 * Builds a MySQL connection from config values: Conopen opens it, Getcon hands it out and Dispose
 * closes it.
 */
using System;

using MySql.Data.MySqlClient;
using rewrini;

namespace Mysqlcon
{
    public class DBconnection : IDisposable
    {

        private INIFile ini = new INIFile("data/config.ini");

        private MySqlConnection cnn;

        public void Conopen()
        {
            // Reads the server and database names from the value key of the SERVER and DBN
            // sections on every call.
            cnn = new MySqlConnection("server=" + ini.Read("SERVER", "value") + ";userid=YOUR_DB_USER;password=YOUR_DB_PASSWORD;database=" + ini.Read("DBN", "value") + ";charset=utf8;");
            cnn.Open();
        }

        /// <summary>
        /// Returns null until Conopen has run.
        /// </summary>
        public MySqlConnection Getcon()
        {

            return cnn;
        }

        public void Dispose()
        {
            cnn.Close();
        }
    }
}
