/*
 * Joins the command-line arguments with single spaces and posts them as a UTF-8 JSON body to a
 * fixed license endpoint. The trimmed reply is split on '|': the first field goes to kamuolys.txt
 * and the second to the log. An empty reply writes "0" instead, any exception is logged, and every
 * path returns 0.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Net;

namespace AlbeLia
{
    class Program
    {
        static int Main(string[] args)
        {
            string request = "";
            for (int i = 0; i < args.Length; i++)
            {
                // Skips the separator before the first argument, e.g. a and b give "a b".
                if (String.IsNullOrEmpty(request))
                    request += args[i];
                else
                    request += " " + args[i];
            }

            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(request);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://license.example:7843/Methods/LandadexLicMethods.ashx");
                req.Method = "POST";
                req.ContentType = "application/json";
                req.ContentLength = bytes.Length;
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(bytes, 0, bytes.Length);
                reqStream.Close();

                WebResponse webResponse = req.GetResponse();
                string result = new StreamReader(webResponse.GetResponseStream()).ReadToEnd().Trim();

                if (String.IsNullOrEmpty(result))
                {
                    Logger.WriteKamuolys("0");
                    return 0;
                }

                // A reply without '|' yields one field, all of it written to kamuolys.txt; fields
                // after the second are ignored.
                string[] reponce = result.Split('|');

                if (reponce.Length > 0)
                    Logger.WriteKamuolys(reponce[0]);

                if (reponce.Length > 1)
                    Logger.WriteLine(reponce[1]);

                return 0;
            }
            catch (Exception ex)
            {

                Logger.WriteLine("GetInfo(): " + ex.Message + Environment.NewLine + ex.ToString());

                return 0;
            }
        }
    }
}
