using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Mysqlcon;

namespace Mysqldr
{
    /// <summary>
    /// Usage order: call Readerdata, then read through Rread, then Conreaderclose. Each Readerdata
    /// call replaces the stored connection and reader without closing the previous ones.
    /// </summary>
    public class Datareader
    {
         //DB连接对象
        DBconnection dbc;
        //DB读取对象
        MySqlDataReader oddr;

        /// <summary> 
        /// 无参数DBReader启动
        /// </summary> 
        /// <param name="sql">执行语句字符串</param> 
        public void Readerdata(string sql)
        {
            //无参数
            Readerdata(sql, null);
        }

        /// <summary> 
        /// 有参数DBReader启动
        /// </summary> 
        /// <param name="sql">执行语句字符串</param> 
        /// <param name="para">参数列表</param> 
        public void Readerdata(string sql, List<MySqlParameter> para)
        {
            //DB连接初始化
            dbc = new DBconnection();
            //DB连接启动
            dbc.Conopen();

            //DB执行语句处理
            using (MySqlCommand SqlCmd = new MySqlCommand(sql, dbc.Getcon()))
            {
                //参数处理
                if (para != null)
                {
                    // Each parameter object joins this command's collection, so the same list
                    // cannot be added to a second command while this one still holds it.
                    foreach (MySqlParameter pra in para)
                    {
                        SqlCmd.Parameters.Add(pra);
                    }
                }
                //执行语句的reader启动
                // A failing query closes the connection it opened before the error goes on.
                try { oddr = SqlCmd.ExecuteReader(); }
                catch { dbc.Dispose(); throw; }
            }
        }

        /// <summary> 
        /// 执行语句的reader获取
        /// </summary> 
        public MySqlDataReader Rread()
        {
            // Returns null until Readerdata has run.
            return oddr;
        }


        /// <summary> 
        /// 释放reader对象，数据连接对象
        /// </summary> 
        public void Conreaderclose()
        {
            //DBreader释放
            oddr.Close();
            // Dispose comes after Close, and the connection is released only once the reader is
            // closed.
            oddr.Dispose();
            //DB连接释放
            dbc.Dispose();
        }
    }
}
