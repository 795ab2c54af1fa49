using System;
using System.Collections.Specialized;
using FlightShare.Logic.DataClasses;

namespace FlightShare.Logic
{
    /// <summary>
    /// Usage events and settings, through the program's server.
    /// </summary>
    public static class Telemetry
    {
        /// <summary>
        /// Sends one usage event; a failed send is dropped.
        /// </summary>
        public static void SendEvent(string email, string name, string source)
        {
            try
            {
                ServerGateway.Post("event", new NameValueCollection { { "email", email }, { "name", name }, { "source", source } });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The server's setting under this key, or null when it has none.
        /// </summary>
        public static AppSetting GetSetting(string key)
        {
            string value = ServerGateway.Get("setting?key=" + Uri.EscapeDataString(key));
            return value.Length == 0 ? null : new AppSetting { Value = value };
        }
    }
}
