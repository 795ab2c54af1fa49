using System.Windows.Forms;
using FlightShare.Logic;

namespace FlightShare
{
    /// <summary>
    /// The main window, titled with the signed-in pilot's e-mail.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = AppState.Pilot.Email;
        }
    }
}
