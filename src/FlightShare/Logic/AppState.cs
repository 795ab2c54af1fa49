using System.Windows.Forms;

namespace FlightShare.Logic
{
    /// <summary>
    /// What the whole program shares: the signed-in pilot and the program's folder.
    /// </summary>
    public static class AppState
    {
        public static Pilot Pilot;
        public static string ProgramFolder = Application.StartupPath;
    }
}
