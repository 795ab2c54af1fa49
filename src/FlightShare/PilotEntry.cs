/*
 * Login form that takes an e-mail address, checks it locally and then with the server, and on
 * acceptance stores it through PilotStore and opens MainForm. Program shows it with the status the
 * server returned for the stored address, or with null when none is stored. Rejected attempts are
 * counted and the fifth one ends the application. The links and the register button pass straight
 * to ServerGateway, which also receives any exception they raise.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bootstrap;
using FlightShare.Logic;
using FlightShare;
using Resources;

namespace FlightShare
{
    public partial class PilotEntry : Form
    {
        /// <summary>
        /// Counts attempts that pass the local e-mail check, whether the server accepts them or
        /// not; it is never reset.
        /// </summary>
        int _loginCount;
        /// <summary>
        /// The constructor always overwrites this initial value, with null when no status is given.
        /// </summary>
        string _loginStatus = StringTable.GetString111();

        public PilotEntry(string loginStatus)
        {
            InitializeComponent();
            _loginStatus = loginStatus;
        }

        private void PilotEntry_Load(object sender, EventArgs e)
        {
            if (AppState.Pilot != null && AppState.Pilot.Email != null)
            {
                txtEmail.Text = AppState.Pilot.Email;
            }
            // A non-null status comes from a server rejection and is shown in red before the user
            // types anything.
            if (_loginStatus != null)
            {
                lblLoginStatus.Text = _loginStatus;
                lblLoginStatus.ForeColor = Color.Red;
            }
            // Compared with the same table string that initialises _loginStatus; the Beep call
            // runs on a pool thread, then a message box appears.
            if (txtEmail.Text == StringTable.GetString111())
            {
                Task.Run(() => ServerGateway.Beep(2));
                MessageBox.Show(StringTable.GetString468());
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Invalid input is rejected without contacting the server and without counting as
                // an attempt.
                if (!ServerGateway.IsEmail(txtEmail.Text))
                {
                    Task.Run(() => ServerGateway.Beep(1));
                    lblLoginStatus.ForeColor = Color.Red;
                    lblLoginStatus.Text = StringTable.GetString204();
                    return;
                }
                _loginCount++;

                string status = ServerGateway.GetPilotStatus(txtEmail.Text);


                if (status == StringTable.GetString165())
                {
                    // The e-mail is stored only after the server accepts it; AppState.Pilot must
                    // already be non-null here or this line throws into the catch below.
                    AppState.Pilot.Email = txtEmail.Text;
                    PilotStore.Save(AppState.Pilot);

                    // The login form is hidden rather than closed because it can be the form
                    // passed to Application.Run, and closing that form would end the message loop
                    // along with the new MainForm.
                    MainForm mainForm = new MainForm();
                    mainForm.Show();

                    // MainForm is placed at the top-left of the working area of the screen showing
                    // this form, for example just right of a taskbar docked on the left.
                    Screen scr = Screen.FromControl(this);

                    mainForm.Left = scr.WorkingArea.Left;
                    mainForm.Top = scr.WorkingArea.Top;
                    this.Hide();
                }
                else
                {
                    Task.Run(() => ServerGateway.Beep(1));
                    lblLoginStatus.ForeColor = Color.Red;
                    lblLoginStatus.Text = string.Format(StringTable.GetString469(), status, _loginCount);
                    btnLogin.Visible = true;
                    txtEmail.Visible = true;

                    // Traced with the counter: attempts one to three show the server status and
                    // count, the fourth shows a final warning text, and the fifth exits the
                    // application.
                    if (_loginCount == 4)
                    {
                        lblLoginStatus.Text = StringTable.GetString470();
                    }
                    else if (_loginCount > 4)
                    {
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString471() + ex.Message);
                ServerGateway.ReportError(ex);
            }
        }

        private void lnkContactAdmin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The form's current screen position is passed along with the two null arguments.
                ServerGateway.ContactAdministrators(null, null, Location);
            }
            catch (Exception ex)
            {
                ServerGateway.ReportError(ex);
            }
        }

        private void lnkDonation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start is given a table string and opens it through the shell.
                System.Diagnostics.Process.Start(StringTable.GetString272());
            }
            catch (Exception ex)
            {
                ServerGateway.ReportError(ex);
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // The text box value is sent as it is, without the IsEmail check that login uses.
                ServerGateway.Register(txtEmail.Text);
            }
            catch (Exception ex)
            {
                ServerGateway.ReportError(ex);
            }
        }
    }
}
