using System.IO;
using Newtonsoft.Json;

namespace FlightShare.Logic
{
    /// <summary>
    /// Keeps the signed-in pilot in a JSON file in the program's folder.
    /// </summary>
    public static class PilotStore
    {
        static string FilePath
        {
            get { return Path.Combine(AppState.ProgramFolder, "pilot.json"); }
        }

        /// <summary>
        /// The stored pilot, or a new one when none is stored.
        /// </summary>
        public static Pilot Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Pilot();
            }
            return JsonConvert.DeserializeObject<Pilot>(File.ReadAllText(FilePath));
        }

        public static void Save(Pilot pilot)
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(pilot, Formatting.Indented));
        }
    }
}
