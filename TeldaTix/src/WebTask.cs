/*
 * Sends JSON HTTP requests to the base URL read from the WEBURL setting in MC.INI, followed by a
 * path, and returns the response body as a string. Each call and each exception is appended to a
 * log file. A failure returns an empty string instead of throwing.
 */
using System;
using System.Net;
using System.IO;

namespace TeldaTix
{
    class WebTask
    {
        #region SendToWeb()
        public string SendToWeb(string webfile, string postvalues)
        {
            // The target URL is logged before the request is made.
            writetxt("SE " + Common.MC.INI.Read("WEBURL", "value") + webfile);
            try
            {
                // The URL is plain concatenation, so webfile must supply any separator the
                // configured base lacks.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Common.MC.INI.Read("WEBURL", "value") + webfile);

                request.ContentType = "application/json";

                request.Method = "POST";

                // A null proxy sends the request directly, without the system proxy settings.
                request.Proxy = null;

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(postvalues);
                    streamWriter.Flush();
                    streamWriter.Close();
                }

                // GetResponse throws a WebException for error status codes, which the catch turns
                // into "".
                var httpResponse = (HttpWebResponse)request.GetResponse();
                string result;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {

                    result = streamReader.ReadToEnd();

                }
                return result;
            }
            catch (Exception e)
            {
                writetxt(e.ToString());
                // The same "" comes back for an empty body, so callers cannot tell the two apart.
                return "";
            }
        }
        public string GetFromWeb(string webfile)
        {
            writetxt("SE " + Common.MC.INI.Read("WEBURL", "value") + webfile);
            try
            {
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(Common.MC.INI.Read("WEBURL", "value") + webfile);
                request.ContentType = "application/json";

                request.Method = "GET";

                request.Proxy = null;
                string result;
                var httpResponse = (HttpWebResponse)request.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                return result;
            }
            catch (Exception e)
            {

                writetxt(e.ToString());
                return "";
            }
        }
        #endregion

        #region writetxt()
        /// <summary>
        /// Each line is prefixed with the local time; every error, such as a missing data folder,
        /// is swallowed so logging never throws into the callers.
        /// </summary>
        public void writetxt(string txt)
        {
            try
            {
                using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "data\\smslog.txt", FileMode.Append, FileAccess.Write))
                    using (StreamWriter sw = new StreamWriter(fs))
                        sw.WriteLine("[" + DateTime.Now + "] " + txt);
            }
            catch { }
        }
        #endregion
    }
}
