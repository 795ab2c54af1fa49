using System;
using System.IO;
using System.Linq;

namespace FlightShare.Logic
{
    /// <summary>
    /// Finds the flight simulator's installation.
    /// </summary>
    public static class SimulatorInstallation
    {
        const string PathKey = "InstalledPackagesPath";

        /// <summary>
        /// The simulator's installation folder from its UserCfg.opt (Store build first, then Steam
        /// build), or null when it isn't installed.
        /// </summary>
        public static string FindPath()
        {
            string localData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string[] candidates =
            {
                Path.Combine(localData, "Packages", "Microsoft.FlightSimulator_8wekyb3d8bbwe", "LocalCache", "UserCfg.opt"),
                Path.Combine(localData, "Microsoft Flight Simulator", "UserCfg.opt")
            };
            foreach (string file in candidates.Where(File.Exists))
            {
                string line = File.ReadLines(file).Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(PathKey));
                if (line != null)
                {
                    return line.Substring(PathKey.Length).Trim().Trim('"');
                }
            }
            return null;
        }
    }
}
