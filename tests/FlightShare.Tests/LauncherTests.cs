/*
 * Exercises the launcher's start-up check, resource unpacking and sign-in dialog by reaching their
 * private members through Harness.Call and Harness.Field, against the local server that Harness
 * starts. Each test first rewrites the server's data with Harness.ServerData and takes a fresh
 * program folder and pilot from Harness.NewProgram. This is needed because AppState, the
 * environment and the current folder are shared static state. Expected texts come from StringTable
 * calls rather than literals, so the assertions follow the entries' current values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FlightShare.Logic;
using Newtonsoft.Json.Linq;
using Resources;
using Xunit;

namespace FlightShare.Tests
{
    /// <summary>
    /// What the launcher does, through the program's own code as Program and PilotEntry join it.
    /// </summary>
    public class LauncherTests
    {
        /// <summary>
        /// Calls the private static CheckSimConnect with a null target, passing the two flags in
        /// this order, and returns its text for comparison with StringTable entries.
        /// </summary>
        static string CheckSimConnect(bool hasOneArgument, bool hasTwoArguments)
        {
            return (string)Harness.Call(typeof(Bootstrap.Program), null, "CheckSimConnect", hasOneArgument, hasTwoArguments);
        }

        [Fact]
        public void Unpacking_WritesTheBundledFileAndReportsItNewOnlyTheFirstTime()
        {
            // NewProgram(null) gives an empty folder, so the target file cannot exist before the
            // first write.
            string file = Path.Combine(Harness.NewProgram(null), "library");

            Assert.True((bool)Harness.Call(typeof(Bootstrap.Program), null, "WriteResource", file, StringTable.GetString482()));
            Assert.Contains("String482", File.ReadAllText(file));
            // A second write to the same file is expected to report false, since the file is no
            // longer new.
            Assert.False((bool)Harness.Call(typeof(Bootstrap.Program), null, "WriteResource", file, StringTable.GetString482()));
        }

        [Fact]
        public void StartCheck_OneArgumentSkipsItAndARecordedPathStartsTheProgram()
        {
            Harness.ServerData(Harness.RecordedPath);
            string folder = Harness.NewProgram("/elsewhere");
            // The recorded path is /opt/Sim and the simulator is at /elsewhere, yet with the
            // one-argument flag set the result is still 511 and no helper file is written.
            Assert.Equal(StringTable.GetString511(), CheckSimConnect(true, false));
            Assert.False(File.Exists(Path.Combine(folder, StringTable.GetString184())));

            // "/opt/Sim/Packages" lies under the recorded path, so the simulator counts as not
            // moved.
            Harness.NewProgram(Harness.RecordedPath + "/Packages");
            Assert.Equal(StringTable.GetString511(), CheckSimConnect(false, false));
        }

        [Fact]
        public void StartCheck_NoRecordedSettingAndNoSimulatorEachGiveTheirError()
        {
            // Without a recorded path the settings object stays empty, so the server answers with
            // empty text and GetSetting yields null.
            Harness.ServerData(null);
            Harness.NewProgram(Harness.RecordedPath);
            Assert.Equal(StringTable.GetString522(), CheckSimConnect(false, false));

            Harness.ServerData(Harness.RecordedPath);
            // No UserCfg.opt is written, so SimulatorInstallation.FindPath returns null.
            Harness.NewProgram(null);
            Assert.Equal(StringTable.GetString519(), CheckSimConnect(false, false));
        }

        [Fact]
        public void StartCheck_AMovedSimulatorFetchesTheHelperAndHandsOff()
        {
            Harness.ServerData(Harness.RecordedPath);
            // "/mnt/Sim/Packages" is not under /opt/Sim, so this simulator counts as moved.
            string folder = Harness.NewProgram("/mnt/Sim/Packages");
            string current = Environment.CurrentDirectory;
            // The current folder is switched so the helper lands in the program folder. The
            // finally block restores it even when the assertion throws, because later tests share
            // it.
            Environment.CurrentDirectory = folder;
            try
            {
                Assert.Equal(StringTable.GetString512(), CheckSimConnect(false, false));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            // The saved helper must match Helper.exe byte for byte, the file that Harness maps to
            // GetString516 on the server.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Helper.exe")), File.ReadAllBytes(Path.Combine(folder, StringTable.GetString184())));
        }

        static PilotEntry ShownDialog()
        {
            Harness.ServerData(Harness.RecordedPath);
            Harness.NewProgram(null);
            // A pilot that has signed in before: the dialog opens with the e-mail and no message box.
            AppState.Pilot.Email = "before@example.com";
            // The dialog is shown and then handed back; callers dispose it with using.
            var dialog = new PilotEntry(null);
            dialog.Show();
            return dialog;
        }

        static Label SignIn(PilotEntry dialog, string email)
        {
            // Fills the private text box and invokes the private click handler with the dialog as
            // sender, then returns the status label so callers can read its text and colour.
            Harness.Field<TextBox>(dialog, "txtEmail").Text = email;
            Harness.Call(typeof(PilotEntry), dialog, "btnLogin_Click", dialog, EventArgs.Empty);
            return Harness.Field<Label>(dialog, "lblLoginStatus");
        }

        [Fact]
        public void SignIn_AnAcceptedPilotIsStoredAndTheMainWindowReplacesTheDialog()
        {
            using (var dialog = ShownDialog())
            {
                SignIn(dialog, Harness.Accepted);

                // PilotStore.Load reads pilot.json from this test's fresh folder, which proves the
                // sign-in saved the pilot.
                Assert.Equal(Harness.Accepted, PilotStore.Load().Email);
                // Single throws if no MainForm or more than one is open. Disposing it at the end
                // keeps later tests from seeing it.
                var main = Application.OpenForms.OfType<MainForm>().Single();
                Assert.True(main.Visible);
                Assert.Equal(Harness.Accepted, main.Text);
                Assert.False(dialog.Visible);
                main.Dispose();
            }
        }

        [Fact]
        public void SignIn_RefusalsShowTheStatusAndCountAndTheFourthWarns()
        {
            using (var dialog = ShownDialog())
            {
                // Asks the server for the same status the dialog will get, so the expectation
                // follows the server's data.
                string status = ServerGateway.GetPilotStatus("stranger@example.com");
                Label label = SignIn(dialog, "stranger@example.com");
                Assert.Equal(string.Format(StringTable.GetString469(), status, 1), label.Text);
                Assert.Equal(Color.Red, label.ForeColor);

                SignIn(dialog, "stranger@example.com");
                SignIn(dialog, "stranger@example.com");
                // The fourth refusal in a row is expected to replace the status with GetString470.
                Assert.Equal(StringTable.GetString470(), SignIn(dialog, "stranger@example.com").Text);
            }
        }

        [Fact]
        public void SignIn_AMalformedEmailShowsTheFormatStatusAndIsNotCounted()
        {
            using (var dialog = ShownDialog())
            {
                // The text has spaces and no @, so IsEmail rejects it before any server call
                // counts.
                Assert.Equal(StringTable.GetString204(), SignIn(dialog, "stranger at example.com").Text);
                Assert.Equal(0, Harness.Field<int>(dialog, "_loginCount"));
            }
        }

        [Fact]
        public void Register_RecordsTheEmailAndSigningInThenShowsTheAwaitingStatus()
        {
            using (var dialog = ShownDialog())
            {
                Harness.Field<TextBox>(dialog, "txtEmail").Text = "newcomer@example.com";
                // The register handler opens a message box; DismissingMessageBox closes it so the
                // call returns.
                Harness.DismissingMessageBox(() => Harness.Call(typeof(PilotEntry), dialog, "btnRegister_Click", dialog, EventArgs.Empty));

                // The status is read straight from the data file that register wrote. A non-empty
                // value means the pilot is not yet accepted, unlike Harness.Accepted, whose status
                // is empty.
                string status = (string)JObject.Parse(File.ReadAllText(Harness.DataFile))["pilots"]["newcomer@example.com"];
                Assert.False(string.IsNullOrEmpty(status));
                Assert.Equal(string.Format(StringTable.GetString469(), status, 1), SignIn(dialog, "newcomer@example.com").Text);
            }
        }
    }
}
