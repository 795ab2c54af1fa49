// Stand-in for the program's server, which can't be had here. It answers the requests that
// ServerGateway and Telemetry make from one JSON file: pilots (e-mail to status, empty when the
// pilot is accepted), settings (key to value) and files (name to a path beside the data file).
// The file is read on every request and register writes it back. Each POST is printed.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public static class Server
    {
        public static void Main(string[] args)
        {
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            Start(ConfigurationManager.AppSettings["ServerAddress"], dataFile);
            Console.WriteLine("Stand-in server on " + ConfigurationManager.AppSettings["ServerAddress"] + " with " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string prefix, string dataFile)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Answer(listener.GetContext(), dataFile);
                }
            }) { IsBackground = true }.Start();
        }

        static void Answer(HttpListenerContext context, string dataFile)
        {
            var request = context.Request;
            NameValueCollection form = request.QueryString;
            if (request.HttpMethod == "POST")
            {
                using (var reader = new StreamReader(request.InputStream))
                {
                    form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                }
                Console.WriteLine("POST " + request.Url.AbsolutePath + ": " + string.Join(", ", Array.ConvertAll(form.AllKeys, k => k + "=" + form[k])));
            }
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            string email = form["email"] ?? "";
            byte[] body = null;
            string text = "";
            switch (request.Url.AbsolutePath.Trim('/'))
            {
                case "pilot":
                    text = (string)data["pilots"][email] ?? "Unknown pilot " + email + ": register first";
                    break;
                case "register":
                    if (data["pilots"][email] == null)
                    {
                        data["pilots"][email] = "Registered " + email + ": awaiting approval";
                        File.WriteAllText(dataFile, data.ToString(Formatting.Indented));
                    }
                    text = "Registered " + email + "; an administrator will approve it";
                    break;
                case "setting":
                    text = (string)data["settings"][form["key"] ?? ""] ?? "";
                    break;
                case "file":
                    string path = (string)data["files"][form["name"] ?? ""];
                    if (path == null)
                    {
                        context.Response.StatusCode = 404;
                        break;
                    }
                    body = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), path));
                    break;
            }
            body = body ?? Encoding.UTF8.GetBytes(text);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
