namespace FlightShare.Logic.DataClasses
{
    /// <summary>
    /// One setting that the server keeps for the program.
    /// </summary>
    public class AppSetting
    {
        public string Value { get; set; }
    }
}
