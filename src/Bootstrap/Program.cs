/*
 * Starts the application: outside a debugger it first writes embedded resources to disk. If the
 * last of them was newly created, it relaunches itself with an argument instead of continuing. Run
 * then sets the number format, loads the saved pilot and blocks a second instance started without
 * arguments. CheckSimConnect then downloads a file, clears leftovers through DeleteTempFiles and
 * compares the detected simulator path with a stored setting. Its result decides whether the UI
 * opens, the process stops quietly after launching another program, or an error is shown, and the
 * pilot's server status picks MainForm or the PilotEntry login form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Newtonsoft.Json;
using FlightShare.Logic.DataClasses;
using FlightShare;
using System.Diagnostics;
using System.Threading;
using FlightShare.Logic;
using System.Runtime.CompilerServices;
using Resources;

namespace Bootstrap
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Under a debugger, extraction and restart are skipped, so the resource files already
            // on disk are used as they are.
            if (Debugger.IsAttached)
            {
                Run(args);
                return;
            }

            // ExtractLibraries returns false only when the startup-folder resource did not exist
            // before this launch; the process then relaunches itself, and on that second launch
            // the file exists, so Run is reached.
            if (ExtractLibraries())
            {
                Run(args);
            }
            else
            {
                Restart();
            }
        }

        #region Bibliothek
        /// <summary>
        /// Rewrites every embedded resource on each launch, because WriteResource always recreates
        /// the file. The results for the eleven install-folder files are ignored; only the last
        /// write decides the return value.
        /// </summary>
        private static bool ExtractLibraries()
        {
            bool result = true;

            // The subfolder next to the executable is created if absent, so the writes below have
            // a target.
            string InstallFolder = Path.Combine(Application.StartupPath, StringTable.GetString480());
            if (!Directory.Exists(InstallFolder))
            {
                Directory.CreateDirectory(InstallFolder);
            }

            WriteResource(Path.Combine(InstallFolder, StringTable.GetString481()), StringTable.GetString482());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString483()), StringTable.GetString484());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString485()), StringTable.GetString486());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString487()), StringTable.GetString488());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString489()), StringTable.GetString490());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString491()), StringTable.GetString492());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString493()), StringTable.GetString494());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString495()), StringTable.GetString496());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString497()), StringTable.GetString498());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString499()), StringTable.GetString500());
            WriteResource(Path.Combine(InstallFolder, StringTable.GetString501()), StringTable.GetString502());

            // WriteResource returns true only when this file was absent and the write succeeded,
            // so a fresh install gives true here and false from ExtractLibraries; a failed write
            // returns false and leaves result true.
            if (WriteResource(Path.Combine(Application.StartupPath, StringTable.GetString503()), StringTable.GetString504()))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// NoInlining keeps this body out of Main, so the types it references are resolved when Run
        /// itself is compiled, which happens only after ExtractLibraries has written its files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Run(string[] args)
        {
            try
            {
                // The current culture object can be read-only, so a clone is changed and then
                // installed; only the decimal separator differs, and only number formatting and
                // parsing on this thread are affected.
                System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                customCulture.NumberFormat.NumberDecimalSeparator = StringTable.GetString505();
                System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

                // AppState.Pilot may be null after this; the telemetry call and the UI choice
                // below both test for that.
                AppState.Pilot = PilotStore.Load();

                Telemetry.SendEvent(AppState.Pilot != null ? AppState.Pilot.Email : StringTable.GetString506(), StringTable.GetString507(), StringTable.GetString104());

                // If the program folder path contains this substring, the app only shows a message
                // and stops before any network call.
                if (AppState.ProgramFolder.Contains(StringTable.GetString508()))
                {
                    MessageBox.Show(StringTable.GetString509());
                    return;
                }
                if (!Debugger.IsAttached)
                {
                    // The count includes the current process, so a value above one means another
                    // copy is running; a launch with any arguments is let through. The single &
                    // evaluates both sides.
                    if (Process.GetProcesses().Count(x => x.ProcessName.Equals(StringTable.GetString462())) > 1 & args.Length == 0)
                    {
                        MessageBox.Show(StringTable.GetString510());
                        return;
                    }
                }
                // Outside a debugger, exactly one argument skips the simulator check and exactly
                // two force it; see CheckSimConnect.
                string canStartDialogWithSimConnect = CheckSimConnect(args.Length == 1, args.Length == 2);

                // The value 511 opens the UI, 512 means CheckSimConnect already started another
                // process and this one ends silently, and any other value is an error text shown
                // to the user.
                if (canStartDialogWithSimConnect == StringTable.GetString511())
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // With no stored e-mail the login form opens without a status; otherwise the
                    // server decides, and any status other than the accepted one is passed to
                    // PilotEntry, which shows it in red.
                    if (AppState.Pilot == null || AppState.Pilot.Email == null || AppState.Pilot.Email.Length == 0)
                    {
                        Application.Run(new PilotEntry(null));
                    }
                    else
                    {
                        string status = ServerGateway.GetPilotStatus(AppState.Pilot.Email);
                        if (status == StringTable.GetString165())
                        {
                            Application.Run(new MainForm());
                        }
                        else
                        {
                            Application.Run(new PilotEntry(status));
                        }
                    }
                }
                else if (canStartDialogWithSimConnect == StringTable.GetString512())
                {
                    return;
                }
                else
                {
                    MessageBox.Show(string.Format(StringTable.GetString513(), Environment.NewLine, canStartDialogWithSimConnect));
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including server and telemetry calls, ends
                // here; the format receives a newline, the message, the stack trace and the inner
                // exception.
                MessageBox.Show(string.Format(StringTable.GetString514(), new object[] { Environment.NewLine, ex.Message, ex.StackTrace, ex.InnerException }));
            }
        }
        /// <summary>
        /// Returns a status string that Run compares. The initial value survives only when the
        /// simulator path mismatches and the program to launch is absent.
        /// </summary>
        private static string CheckSimConnect(bool hasOneArgument, bool hasTwoArguments)
        {
            string result = StringTable.GetString515();
            // The check runs when there is no debugger and not exactly one argument, or when there
            // are exactly two. For example, a plain launch with no arguments is checked, while a
            // launch with one argument returns the UI value at once.
            if ((!Debugger.IsAttached && !hasOneArgument) | hasTwoArguments)
            {
                try
                {
                    FlightShare.Logic.DataClasses.AppSetting _simConnectedOnce;
                    try
                    {
                        // A download failure returns immediately with the error text, so the
                        // cleanup and setting lookup below are skipped.
                        ServerGateway.DownloadFile(AppState.ProgramFolder, StringTable.GetString184(), StringTable.GetString516(), true);
                    }
                    catch (Exception ex)
                    {
                        result = string.Format(StringTable.GetString517(), ex.Message, ex.StackTrace);
                        return result;
                    }

                    try
                    {

                        if (!Debugger.IsAttached)
                            DeleteTempFiles();
                    }
                    catch (Exception ex)
                    {
                        result = string.Format(StringTable.GetString518(), ex.Message);
                        return result;
                    }

                    // Without this stored setting, the check ends with the value 522, which Run
                    // then compares like any other result.
                    _simConnectedOnce = Telemetry.GetSetting(StringTable.GetString180());
                    if (_simConnectedOnce != null)
                    {
                        // A null path records event 520 and calls Application.Exit; the method
                        // still returns normally and Run decides on the result.
                        string msfsPath = SimulatorInstallation.FindPath();
                        if (msfsPath == null)
                        {
                            result = StringTable.GetString519();

                            Telemetry.SendEvent(AppState.Pilot.Email, StringTable.GetString520(), StringTable.GetString104());

                            Application.Exit();
                        }
                        else if (!msfsPath.StartsWith(_simConnectedOnce.Value) | hasTwoArguments)
                        {
                            if (File.Exists(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString184())))
                            {
                                result = StringTable.GetString512();
                                var proc1 = new Process
                                {
                                    StartInfo = { FileName = StringTable.GetString184() }
                                };
                                // Result 512 makes Run return without any UI, leaving the started
                                // process to continue.
                                proc1.Start();

                                Application.Exit();
                            }
                            else
                            {
                                // When the program to launch is missing, the found and stored
                                // paths are shown and the result keeps its initial value.
                                MessageBox.Show(string.Format(StringTable.GetString521(), msfsPath, _simConnectedOnce.Value));
                                Application.Exit();
                            }
                        }
                        else
                        {
                            // Only a path that starts with the stored value, on a launch with
                            // fewer than two arguments, reaches the UI.
                            result = StringTable.GetString511();
                        }
                    }
                    else
                    {
                        result = StringTable.GetString522();
                    }
                }
                catch (Exception ex)
                {
                    result = string.Format(StringTable.GetString523(), ex.Message);
                }
            }
            else
            {
                result = StringTable.GetString511();
            }
            return result;
        }
        /// <summary>
        /// Each file is checked before deletion so absent ones are skipped, and the directory is
        /// removed with its contents. Any exception, for example from a locked file, stops the
        /// remaining deletions and CheckSimConnect turns it into an error result.
        /// </summary>
        private static void DeleteTempFiles()
        {
            if (File.Exists(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString524())))
                File.Delete(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString524()));

            if (File.Exists(string.Format(StringTable.GetString525(), AppState.ProgramFolder, StringTable.GetString524())))
                File.Delete(string.Format(StringTable.GetString525(), AppState.ProgramFolder, StringTable.GetString524()));

            if (File.Exists(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString526())))
                File.Delete(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString526()));

            if (File.Exists(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString527())))
                File.Delete(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString527()));

            if (File.Exists(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString528())))
                File.Delete(string.Format(StringTable.GetString183(), AppState.ProgramFolder, StringTable.GetString528()));

            if (Directory.Exists(Path.Combine(AppState.ProgramFolder, StringTable.GetString529())))
                Directory.Delete(Path.Combine(AppState.ProgramFolder, StringTable.GetString529()), true);
        }
        /// <summary>
        /// Returns true only if filePath was absent before the call and the write succeeded. An
        /// existing file is overwritten and gives false, and a missing resource or any I/O error
        /// shows a message and returns false.
        /// </summary>
        private static bool WriteResource(string filePath, string resourceName)
        {
            bool result = !File.Exists(filePath);
            try
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
                {
                    if (stream == null)
                    {
                        throw new Exception(StringTable.GetString530() + resourceName + StringTable.GetString531());
                    }

                    using (MemoryStream ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        byte[] fileBytes = ms.ToArray();

                        int offset = 0;
                        // A leading UTF-8 byte order mark EF BB BF is dropped: a 10-byte resource
                        // starting with it is written as 7 bytes.
                        if (fileBytes.Length >= 3 && fileBytes[0] == 0xEF && fileBytes[1] == 0xBB && fileBytes[2] == 0xBF)
                        {
                            offset = 3;
                        }
                        // FileMode.Create truncates an existing file, so shorter content leaves no
                        // trailing old bytes.
                        using (FileStream fs = new FileStream(filePath, FileMode.Create))
                        {
                            fs.Write(fileBytes, offset, fileBytes.Length - offset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString532() + ex.Message);
                return false;
            }
            return result;
        }
        /// <summary>
        /// Starts a new copy of this executable with a fixed argument string and exits this one; if
        /// starting fails, a message appears and Main simply returns.
        /// </summary>
        private static void Restart()
        {
            try
            {
                string executablePath = Application.ExecutablePath;
                var proc1 = new Process
                {
                    StartInfo = { FileName = executablePath, Arguments = StringTable.GetString533() }
                };
                proc1.Start();
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString534() + ex.Message);
            }
        }
        #endregion
    }
}
