using System.Windows.Forms;

namespace FlightShare.Logic
{
    /// <summary>
    /// What the whole program shares: the signed-in pilot and the program's folder.
    /// </summary>
    public static class AppState
    {
        public static Pilot jn;
        public static string jv = Application.StartupPath;
    }
}
