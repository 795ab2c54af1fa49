using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Resources;

namespace FlightShare.Logic
{
    /// <summary>
    /// The client of the program's server, whose address is the ServerAddress setting of the
    /// program's configuration. Requests are plain GETs and form-encoded POSTs with text answers.
    /// </summary>
    public static class ServerGateway
    {
        static readonly string Address = ConfigurationManager.AppSettings["ServerAddress"];

        internal static string Get(string path)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(Address + path);
            }
        }

        internal static string Post(string path, NameValueCollection values)
        {
            using (var client = new WebClient())
            {
                return Encoding.UTF8.GetString(client.UploadValues(Address + path, values));
            }
        }

        /// <summary>
        /// True when the text has the form of an e-mail address.
        /// </summary>
        public static bool IsEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");
        }

        /// <summary>
        /// The server's status for this pilot: the accepted value, or the text to show.
        /// </summary>
        public static string GetPilotStatus(string email)
        {
            string status = Get("pilot?email=" + Uri.EscapeDataString(email));
            return status.Length == 0 ? StringTable.GetString165() : status;
        }

        /// <summary>
        /// A sound cue of count beeps.
        /// </summary>
        public static void Beep(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Console.Beep();
            }
        }

        /// <summary>
        /// Reports an error to the server; a failed report is dropped.
        /// </summary>
        public static void ReportError(Exception ex)
        {
            try
            {
                Post("error", new NameValueCollection { { "text", ex.ToString() } });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for a message to the administrators and sends it with the stored pilot's e-mail.
        /// </summary>
        public static void ContactAdministrators(string subject, string text, Point location)
        {
            string message = Interaction.InputBox(subject, subject, text, location.X, location.Y);
            if (message.Length > 0)
            {
                Post("contact", new NameValueCollection { { "email", AppState.Pilot.Email }, { "text", message } });
            }
        }

        /// <summary>
        /// Registers the e-mail with the server and shows its answer.
        /// </summary>
        public static void Register(string email)
        {
            MessageBox.Show(Post("register", new NameValueCollection { { "email", email } }));
        }

        /// <summary>
        /// Fetches a file from the server into folder/fileName; without overwrite an existing file
        /// is kept.
        /// </summary>
        public static void DownloadFile(string folder, string fileName, string name, bool overwrite)
        {
            string target = Path.Combine(folder, fileName);
            if (overwrite || !File.Exists(target))
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(Address + "file?name=" + Uri.EscapeDataString(name), target);
                }
            }
        }
    }
}
