using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlightShare;
using FlightShare.Logic;
using Newtonsoft.Json.Linq;
using Stubs;
using Xunit;

// The tests share the program's static state (AppState, the environment, the current folder).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlightShare.Tests
{
    /// <summary>
    /// What the tests share: the stand-in server of stubs/Server on the address of this project's
    /// App.config, a fresh program folder for each test, and reflection into private members.
    /// </summary>
    static class Harness
    {
        public const string Accepted = "pilot@example.com";
        public const string RecordedPath = "/opt/Sim";
        static readonly string Root = Path.Combine(Path.GetTempPath(), "FlightShare.Tests." + Guid.NewGuid().ToString("N"));
        public static readonly string DataFile = Path.Combine(Root, "data.json");

        static Harness()
        {
            Directory.CreateDirectory(Root);
            ServerData(RecordedPath);
            Server.Start(ConfigurationManager.AppSettings["ServerAddress"], DataFile);
        }

        /// <summary>
        /// The server knows one accepted pilot and serves the helper stand-in; the simulator's
        /// recorded path is kept only when one is given.
        /// </summary>
        public static void ServerData(string recordedPath)
        {
            var settings = new JObject();
            if (recordedPath != null)
            {
                settings["String180"] = recordedPath;
            }
            var data = new JObject
            {
                ["pilots"] = new JObject { [Accepted] = "" },
                ["settings"] = settings,
                ["files"] = new JObject { ["String516"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Helper.exe") }
            };
            File.WriteAllText(DataFile, data.ToString());
        }

        /// <summary>
        /// A new folder as the program's, a new pilot, and the simulator's UserCfg.opt at the given
        /// place under local application data with the given path (no file when the path is null).
        /// </summary>
        public static string NewProgram(string simulatorPath, string userCfg = "Packages/Microsoft.FlightSimulator_8wekyb3d8bbwe/LocalCache/UserCfg.opt")
        {
            string folder = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "local"));
            if (simulatorPath != null)
            {
                string file = Path.Combine(folder, "local", userCfg);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, new[] { "{Graphics", "}", "InstalledPackagesPath \"" + simulatorPath + "\"" });
            }
            AppState.ProgramFolder = folder;
            AppState.Pilot = new Pilot();
            return folder;
        }

        public static object Call(Type type, object target, string name, params object[] args)
        {
            var method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            return method.Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Runs the action while a timer closes the message box that it opens.
        /// </summary>
        public static void DismissingMessageBox(Action action)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
        }
    }
}
