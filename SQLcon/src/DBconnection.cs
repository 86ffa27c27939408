/*
 * Opens an ODBC connection whose DSN and database names come from an INI file, chosen by a
 * selector byte; Conopen must run first, since Getcon and Dispose use the connection it creates.
 */
using System;
using System.Data.Odbc;
using rewrini;
namespace SQLcon {
  public class DBconnection : IDisposable {
    private OdbcConnection cnn;
    private INIFile ini = new INIFile("data/config.ini");
    private byte cc = 0;
    public DBconnection(byte c) {
      cc=c;
    }
    public void Conopen() {
      if(cc==1) {
        cnn = new OdbcConnection("Dsn=" + ini.Read("ODBC", "value") + ";trusted_connection=Yes;database=" + ini.Read("DBN", "value") + ";");
      }
      else {
        // Any other selector appends its number to the keys, so 2 reads ODBC2 and DBN2.
        cnn = new OdbcConnection("Dsn=" + ini.Read("ODBC" + cc, "value") + ";trusted_connection=Yes;database=" + ini.Read("DBN" + cc, "value") + ";");
      }
      cnn.Open();
    }
    public OdbcConnection Getcon() {
      return this.cnn;
    }
    public void Dispose() {
      cnn.Close();
    }
  }
}
