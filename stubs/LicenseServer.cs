// Stand-in for the licence server, a host these machines lack: it always refuses.
// Answers every request with "0|Licence refused: " and the request body as it came.
using System.IO;
using System.Net;
using System.Text;

namespace LicenseServer
{
    class Program
    {
        static void Main()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://license.example:7843/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes("0|Licence refused: " + body);
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }
    }
}
