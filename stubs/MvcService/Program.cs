//
// Stand-in for the real JSON web service at http://localhost:1280/Mvc,
// which can't be had here: it serves what ContractEndPoint.MvcProxy calls.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace MvcService
{
    public class Program
    {
        //
        // Serializer that is used to convert objects <-> JSON strings
        private static readonly JavaScriptSerializer jsonSer =
            new JavaScriptSerializer();

        public static void Main(string[] args)
        {
            Start(args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        //
        // starts listening in the background; GetText answers text
        public static void Start(string text)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:1280/Mvc/");
            listener.Start();
            Thread thread = new Thread(() => Serve(listener, text));
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Serve(HttpListener listener, string text)
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerResponse response = context.Response;
                string path = context.Request.Url.AbsolutePath;
                string answer;
                if (path == "/Mvc/GetText")
                {
                    answer = text;
                }
                else if (path == "/Mvc/RepeatText")
                {
                    StreamReader reader = new StreamReader(context.Request.InputStream);
                    answer = (string)jsonSer.Deserialize<Dictionary<string, object>>
                        (reader.ReadToEnd())["text"];
                }
                else
                {
                    response.StatusCode = 404;
                    response.Close();
                    continue;
                }
                byte[] body = Encoding.UTF8.GetBytes(jsonSer.Serialize(answer));
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }
    }
}
