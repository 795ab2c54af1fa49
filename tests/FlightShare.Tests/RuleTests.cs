/*
 * Checks the smaller rules directly: the e-mail pattern, Pilot's rank flags, where
 * SimulatorInstallation finds the simulator folder, and how Telemetry.GetSetting turns an empty
 * server answer into null.
 */
using FlightShare.Logic;
using Resources;
using Xunit;

namespace FlightShare.Tests
{
    /// <summary>
    /// The rules that the launcher rests on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void EmailFormat_NeedsOneAtWithTextBeforeItAndADottedDomainAndNoSpaces()
        {
            Assert.True(ServerGateway.IsEmail("pilot.one@mail.example.com"));
            Assert.False(ServerGateway.IsEmail("pilot one@example.com"));
            Assert.False(ServerGateway.IsEmail("pilot.example.com"));
            Assert.False(ServerGateway.IsEmail("@example.com"));
            // The pattern needs at least one ".label" after the first domain label, so "example"
            // alone fails. A trailing dot fails too, because it leaves an empty label.
            Assert.False(ServerGateway.IsEmail("pilot@example"));
            Assert.False(ServerGateway.IsEmail("pilot@example."));
            // A second @ fails because no part of the pattern may contain @.
            Assert.False(ServerGateway.IsEmail("pilot@one@example.com"));
        }

        [Fact]
        public void Rank_OnlyAKnownRankIsRanked()
        {
            Assert.True(new Pilot { Rank = StringTable.GetString463() }.IsCaptain);
            Assert.True(new Pilot { Rank = StringTable.GetString22() }.IsRanked);
            Assert.False(new Pilot { Rank = "String999" }.IsRanked);
            Assert.False(new Pilot().IsRanked);
        }

        [Fact]
        public void SimulatorFolder_ComesFromEitherBuildsUserCfgAndIsNullWithout()
        {
            // NewProgram points XDG_DATA_HOME, which .NET on Unix uses for LocalApplicationData,
            // into the new folder. Its default UserCfg.opt location is the Store build's.
            Harness.NewProgram("/store/Packages");
            Assert.Equal("/store/Packages", SimulatorInstallation.FindPath());

            Harness.NewProgram("/steam/Packages", "Microsoft Flight Simulator/UserCfg.opt");
            Assert.Equal("/steam/Packages", SimulatorInstallation.FindPath());

            Harness.NewProgram(null);
            Assert.Null(SimulatorInstallation.FindPath());
        }

        [Fact]
        public void Setting_IsNullWhenTheServerHasNone()
        {
            Harness.ServerData(null);
            Assert.Null(Telemetry.GetSetting(StringTable.GetString180()));

            Harness.ServerData(Harness.RecordedPath);
            Assert.Equal(Harness.RecordedPath, Telemetry.GetSetting(StringTable.GetString180()).Value);
        }
    }
}
