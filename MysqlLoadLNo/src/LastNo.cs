using System;
using Mysqlcon;
using MySql.Data.MySqlClient;

namespace MysqlLoadLNo
{
    public class LastNo
    {

        public int LLNo(string sql)
        {
            using (DBconnection myDB = new DBconnection())
            {
                myDB.Conopen();
                using (MySqlCommand cms = new MySqlCommand(sql, myDB.Getcon()))
                {
                    using (MySqlDataReader dr = cms.ExecuteReader())
                    {
                        // Only the first row's first column is used.
                        while (dr.Read())  
                        {
                            // A DBNull value (MAX of an empty table) counts as 0, so it gives 1.
                            return (dr.IsDBNull(0) ? 0 : Convert.ToInt32(dr[0])) + 1;  
                        }
                        return 1;
                    }
                }
            }
        }

        public int LLNo(string sql, string TrimBy)
        {
            return LLNo(sql, TrimBy, 1);
        }

        public int LLNo(string sql, string TrimBy, byte cm)
        {
            using (DBconnection myDB = new DBconnection())
            {
                myDB.Conopen();
                using (MySqlCommand cms = new MySqlCommand(sql, myDB.Getcon()))
                {
                    using (MySqlDataReader dr = cms.ExecuteReader())
                    {
                        // With cm outside 1 to 3, every row is read without returning, so the
                        // result is 1.
                        while (dr.Read())  
                        {
                            // TrimBy is a set of characters, not a literal prefix: trimming
                            // "INV0042" by "INV" strips any of I, N or V from the ends, leaving
                            // "0042", which gives 43. Leftover non-digits make Convert.ToInt32
                            // throw. A NULL or empty value (no numbered records yet) gives 1.
                            if (dr[0].ToString() == "") return 1;
                            if(cm == 1) return Convert.ToInt32(dr[0].ToString().TrimStart(TrimBy.ToCharArray()).TrimEnd(TrimBy.ToCharArray())) + 1; 
                            if (cm == 2) return Convert.ToInt32(dr[0].ToString().TrimStart(TrimBy.ToCharArray())) + 1;
                            if (cm == 3) return Convert.ToInt32(dr[0].ToString().TrimEnd(TrimBy.ToCharArray())) + 1;
                        }
                        return 1;
                    }
                }
            }
        }
    }
}
