/*
 * Gives the program's texts by number through parameterless static methods. Each method returns a
 * fixed string, except GetString462, which reads an assembly name. Entries with {0}-style slots
 * are format strings for string.Format, which throws FormatException when it is given fewer
 * arguments than the highest slot needs. Harness writes the server's keys as the literal texts of
 * GetString180 and GetString516, so those two entries must keep their exact values or the tests
 * will no longer find them.
 */
namespace Resources
{
    /// <summary>
    /// The program's texts. They are hidden, so each entry returns a placeholder that names it;
    /// entries that the code uses as data return a value of the form that the code needs.
    /// </summary>
    static class StringTable
    {
        public static string GetString3() { return "String3"; }
        public static string GetString4() { return "String4"; }
        public static string GetString14() { return "String14"; }
        public static string GetString16() { return "String16"; }
        /// <summary>
        /// A rank that Pilot counts as ranked: RuleTests builds a Pilot with exactly this text as
        /// Rank and expects IsRanked.
        /// </summary>
        public static string GetString22() { return "String22"; }
        public static string GetString64() { return "String64"; }
        public static string GetString104() { return "String104"; }
        public static string GetString111() { return ""; }
        /// <summary>
        /// GetPilotStatus returns this when the server answers with an empty status, which is how
        /// an accepted pilot comes back; any non-empty answer is passed through unchanged instead.
        /// </summary>
        public static string GetString165() { return "String165"; }
        /// <summary>
        /// The setting key passed to Telemetry.GetSetting. Harness.ServerData stores the recorded
        /// simulator path under the literal String180, so the two must match.
        /// </summary>
        public static string GetString180() { return "String180"; }
        /// <summary>
        /// A two-slot format joined by a slash: string.Format with "a" and "b" gives "a/b".
        /// </summary>
        public static string GetString183() { return "{0}/{1}"; }
        /// <summary>
        /// The file name under which the tests expect the fetched helper to be saved in the program
        /// folder.
        /// </summary>
        public static string GetString184() { return "String184"; }
        /// <summary>
        /// The status text the tests expect when an e-mail fails ServerGateway.IsEmail.
        /// </summary>
        public static string GetString204() { return "String204"; }
        public static string GetString272() { return "String272"; }
        public static string GetString357() { return "String357"; }
        public static string GetString358() { return "String358"; }
        public static string GetString390() { return "String390"; }
        public static string GetString392() { return "String392"; }
        /// <summary>
        /// This is not fixed text: it is the simple name of the assembly that contains StringTable,
        /// so it follows the project's assembly name.
        /// </summary>
        public static string GetString462() { return typeof(StringTable).Assembly.GetName().Name; }
        /// <summary>
        /// A rank that Pilot treats as captain, per RuleTests.
        /// </summary>
        public static string GetString463() { return "String463"; }
        public static string GetString464() { return "String464"; }
        public static string GetString465() { return "String465"; }
        public static string GetString466() { return "String466"; }
        public static string GetString467() { return "String467"; }
        public static string GetString468() { return "String468"; }
        /// <summary>
        /// Two slots: in the sign-in tests, {0} is the server's status and {1} the refusal count.
        /// With status S on the first refusal, it gives "String469 S 1".
        /// </summary>
        public static string GetString469() { return "String469 {0} {1}"; }
        /// <summary>
        /// The text the tests expect in the status label on the fourth refused sign-in.
        /// </summary>
        public static string GetString470() { return "String470"; }
        public static string GetString471() { return "String471"; }
        public static string GetString472() { return "String472"; }
        public static string GetString473() { return "String473"; }
        public static string GetString474() { return "String474"; }
        public static string GetString475() { return "String475"; }
        public static string GetString476() { return "String476"; }
        public static string GetString477() { return "String477"; }
        public static string GetString478() { return "String478"; }
        public static string GetString479() { return "String479"; }
        public static string GetString480() { return "String480"; }
        public static string GetString481() { return "String481"; }
        public static string GetString482() { return "String482"; }
        public static string GetString483() { return "String483"; }
        public static string GetString484() { return "String484"; }
        /// <summary>
        /// The name the tests pass to WriteResource; they expect the written file to contain this
        /// text.
        /// </summary>
        public static string GetString485() { return "String485"; }
        public static string GetString486() { return "String486"; }
        public static string GetString487() { return "String487"; }
        public static string GetString488() { return "String488"; }
        public static string GetString489() { return "String489"; }
        public static string GetString490() { return "String490"; }
        public static string GetString491() { return "String491"; }
        public static string GetString492() { return "String492"; }
        public static string GetString493() { return "String493"; }
        public static string GetString494() { return "String494"; }
        public static string GetString495() { return "String495"; }
        public static string GetString496() { return "String496"; }
        public static string GetString497() { return "String497"; }
        public static string GetString498() { return "String498"; }
        public static string GetString499() { return "String499"; }
        public static string GetString500() { return "String500"; }
        public static string GetString501() { return "String501"; }
        public static string GetString502() { return "String502"; }
        public static string GetString503() { return "String503"; }
        public static string GetString504() { return "String504"; }
        public static string GetString505() { return "."; }
        public static string GetString506() { return "String506"; }
        public static string GetString507() { return "String507"; }
        public static string GetString508() { return "String508"; }
        public static string GetString509() { return "String509"; }
        public static string GetString510() { return "String510"; }
        /// <summary>
        /// The CheckSimConnect result the tests expect when start-up goes ahead, both when the
        /// check is skipped and when the simulator sits under the recorded path.
        /// </summary>
        public static string GetString511() { return "String511"; }
        /// <summary>
        /// The CheckSimConnect result the tests expect once a moved simulator has led to the helper
        /// being fetched.
        /// </summary>
        public static string GetString512() { return "String512"; }
        public static string GetString513() { return "String513 {0} {1}"; }
        /// <summary>
        /// Four slots, so string.Format needs at least four arguments here.
        /// </summary>
        public static string GetString514() { return "String514 {0} {1} {2} {3}"; }
        public static string GetString515() { return "String515"; }
        /// <summary>
        /// The name the server is asked for to get the helper. Harness.ServerData maps the literal
        /// String516 to Helper.exe.
        /// </summary>
        public static string GetString516() { return "String516"; }
        public static string GetString517() { return "String517 {0} {1}"; }
        public static string GetString518() { return "String518 {0}"; }
        /// <summary>
        /// The CheckSimConnect result the tests expect when no UserCfg.opt yields a simulator
        /// folder.
        /// </summary>
        public static string GetString519() { return "String519"; }
        public static string GetString520() { return "String520"; }
        public static string GetString521() { return "String521 {0} {1}"; }
        /// <summary>
        /// The CheckSimConnect result the tests expect when the server holds no setting under
        /// GetString180.
        /// </summary>
        public static string GetString522() { return "String522"; }
        public static string GetString523() { return "String523 {0}"; }
        public static string GetString524() { return "String524"; }
        /// <summary>
        /// Two slots around a fixed middle segment: "x" and "y" give "x/String525/y".
        /// </summary>
        public static string GetString525() { return "{0}/String525/{1}"; }
        public static string GetString526() { return "String526"; }
        public static string GetString527() { return "String527"; }
        public static string GetString528() { return "String528"; }
        public static string GetString529() { return "String529"; }
        public static string GetString530() { return "String530"; }
        public static string GetString531() { return "String531"; }
        public static string GetString532() { return "String532"; }
        public static string GetString533() { return "String533"; }
        public static string GetString534() { return "String534"; }
    }
}
