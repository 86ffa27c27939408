/*
 * Computes a next number by running a caller-supplied SQL query over an ODBC connection and adding
 * one to the first column of the first row, or returning 1 when the query yields no rows. The
 * shorter overloads pass 1 for the connection selector and trim mode. The trimming overloads strip
 * the given characters from the value before converting it.
 */
using System;
using System.Data.Odbc;
namespace LoadLNo
{ public class LastNo
    {
      public int LLNo(string sql)
      {
          return LLNo(sql,1);
      }
      public int LLNo(string sql,byte c)
      {
          using (SQLcon.DBconnection dbc = new SQLcon.DBconnection(c))
          {
              // The connection must be open before the command executes on it.
              dbc.Conopen();
              using (OdbcCommand cod=new OdbcCommand(sql,dbc.Getcon()))
              using (OdbcDataReader odrd=cod.ExecuteReader())
              {
                  // Only the first row matters, because the loop body returns at once.
                  while (odrd.Read())
                      return Convert.ToInt32(odrd[0])+1;
                  
                  return 1;
              }
          }
      }
      public int LLNo(string sql,string TrimBy)
      {
          return LLNo(sql,TrimBy,1,1);
          
      }
      public int LLNo(string sql,string TrimBy,byte cm)
      {
          return LLNo(sql,TrimBy,cm,1);
          
      }
      public int LLNo(string sql,string TrimBy,byte cm,byte c)
      {
          using (SQLcon.DBconnection dbc = new SQLcon.DBconnection(c))
          {
              dbc.Conopen();
              using (OdbcCommand cod=new OdbcCommand(sql,dbc.Getcon()))
              using (OdbcDataReader odrd=cod.ExecuteReader())
              {
                  while (odrd.Read())
                  {
                      if(TrimBy.Length>0)
                      {
                          // Mode 1 trims both ends, 2 the start, 3 the end; for example "A0042"
                          // with TrimBy "A" and mode 2 gives 42, so 43.
                          if(cm==1)
                              return Convert.ToInt32(odrd[0].ToString().TrimStart(TrimBy.ToCharArray()).TrimEnd(TrimBy.ToCharArray()))+1;
                            else if(cm==2)
                              return Convert.ToInt32(odrd[0].ToString().TrimStart(TrimBy.ToCharArray()))+1;  
                            else if(cm==3)
                              return Convert.ToInt32(odrd[0].ToString().TrimEnd(TrimBy.ToCharArray()))+1;  
                      }
                      else
                          return Convert.ToInt32(odrd[0])+1;
                  }
                  
                  return 1;
              }
          }
      }
    }
}
