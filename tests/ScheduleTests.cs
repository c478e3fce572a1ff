/*
 * Checks FormMain's schedule handling against rows inserted into branding_test relative to NOW().
 * A Renderer stands in for the channel's program output, and FormMain's menu items open the list
 * windows. Each test runs through Harness.Run, so the sample data is reloaded first. The schedule
 * tests delete channel 1's sample rows before adding their own timed ones, so only those rows
 * count.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace Chameleon_Branding_Player.Tests
{
    /// <summary>
    /// The schedules and the windows that list what was read (jobs 8-11, 13).
    /// </summary>
    public class ScheduleTests
    {
        [Fact]
        public void ScheduledBugShowsInsideItsWindowWithItsCountdownAndHidesAfterItAndASnipeFiresAtItsTime()
        {
            Harness.Run(h =>
            {
                Harness.Execute("DELETE FROM named_asset_schedule WHERE channelID=1");
                // The first row is already inside its window: it started a minute ago, ends in 4 s
                // and has reconkey K1. The second row starts in 2 s and ends in 12 s.
                Harness.Execute("INSERT INTO named_asset_schedule (namedAssetID, channelID, `start`, `end`, reconkey) VALUES " +
                                "(1, 1, NOW() - INTERVAL 1 MINUTE, NOW() + INTERVAL 4 SECOND, 'K1'), (2, 1, NOW() + INTERVAL 2 SECOND, NOW() + INTERVAL 12 SECOND, NULL)");
                // With a target one hour ahead, the countdown must read 00:59:xx in the first
                // update.
                Harness.Execute("UPDATE named_asset SET countdownTo=NOW() + INTERVAL 1 HOUR WHERE ID=1");
                Renderer program = h.Renderer();
                h.Channel("Global", "News", program);
                h.Start();

                JObject bug = program.WaitFor("show", "Station Bug", 3);
                Assert.Equal("K1", (string)bug["reconkey"]);
                JObject update = program.WaitFor("update", "Station Bug", 3);
                Assert.StartsWith("00:59:", (string)update["tags"]["countdown"]["value"]);
                // The snipe must show within 5 s, and the bug must hide within 6 s of that, after
                // its window ends.
                program.WaitFor("show", "Promo Snipe", 5);
                program.WaitFor("hide", "Station Bug", 6);
                // Checks that the bug was shown once and not again on any later pass while its
                // window was still open.
                Assert.Single(program.Received, m => (string)m["action"] == "show" && (string)m["name"] == "Station Bug");
            });
        }

        [Fact]
        public void SegmentSupportTakesTheChannelOnAirInsideASegmentAndOffAtItsEnd()
        {
            Harness.Run(h =>
            {
                Harness.Execute("DELETE FROM channel_segment_schedule WHERE channelID=1");
                // The segment began five minutes ago and ends 8 s after insertion. The channel is
                // written to the channels file as off air.
                Harness.Execute("INSERT INTO channel_segment_schedule (channelID, `start`, `end`) VALUES (1, NOW() - INTERVAL 5 MINUTE, NOW() + INTERVAL 8 SECOND)");
                h.Preferences["segmentSupport"] = true;
                h.Preferences["segmentDiff"] = 5;
                Renderer program = h.Renderer();
                h.Channel("Global", "News", program, onair: false);
                h.Start();

                // Cell 3 is the on-air flag. It must turn true within 2 s of start, and false
                // within 8 s once the segment ends.
                Assert.True(Harness.Pump(() => (bool)h.Rows()["Global:News"][3], 2));
                Assert.True(Globals.dictChannels["Global:News"].onair);
                Assert.True(Harness.Pump(() => !(bool)h.Rows()["Global:News"][3], 8));
                Assert.False(Globals.dictChannels["Global:News"].onair);
                // Going off air must send hideall to the renderer.
                program.WaitFor("hideall");
            });
        }

        [Fact]
        public void RefreshAssetsBringsAnAssetAddedToTheDatabaseIntoTheOpenAssetsWindow()
        {
            Harness.Run(h =>
            {
                h.Channel("Global", "News");
                h.Start();
                h.Click("assetsToolStripMenuItem");
                RadGridView grid = Harness.Control<RadGridView>(Globals.formAssets, "gridAssets");
                // Cell 2 of the assets grid holds the asset name.
                System.Func<string[]> names = () => Enumerable.Range(0, grid.Rows.Count).Select(i => (string)grid.Rows[i].Cells[2].Value).ToArray();
                Assert.Contains("Station Bug", names());

                Harness.Execute("INSERT INTO named_asset (ID, assetID, name, description, isBug, allChannels) VALUES (9, 1, 'Weather Bug', 'New', 1, 1)");
                // Holds the collection that was in use before the refresh, to check afterwards
                // that it was left as it was.
                Dictionary<string, Dictionary<string, Asset>> live = Globals.assets;
                h.Click("refreshAssetsToolStripMenuItem");
                Assert.True(Harness.Pump(() => names().Contains("Weather Bug")));
                Assert.True(Globals.assets["Global:News"]["Weather Bug"].isBug);
                // the refresh builds new collections and leaves the live ones to the UI thread
                Assert.DoesNotContain("Weather Bug", live["Global:News"].Keys);
            });
        }

        [Fact]
        public void ProgramScheduleWindowListsTheShowsWithTheirProgramNamesAndTakesARefresh()
        {
            Harness.Run(h =>
            {
                h.Channel("East", "Movies");
                h.Start();
                h.Click("programScheduleToolStripMenuItem");
                RadGridView grid = Harness.Control<RadGridView>(Globals.formProgramSchedule, "gridSchedule");
                // Cells 0, 3, 4 and 5 are joined with |. An empty or null cell becomes empty text,
                // as in East:Movies|Night Feature||TV-PG.
                System.Func<string[]> rows = () => Enumerable.Range(0, grid.Rows.Count)
                    .Select(i => string.Join("|", new[] { 0, 3, 4, 5 }.Select(j => grid.Rows[i].Cells[j].Value))).ToArray();
                Assert.Equal(new[] { "East:Movies|Classic Cinema|The Long Road|TV-14", "East:Movies|Night Feature||TV-PG" }, rows());

                // programID 1 is scheduled two to three hours ahead on channel 3 (East:Movies),
                // after the two sample shows, so it lists third.
                Harness.Execute("INSERT INTO program_schedule (channelID, programID, isLive, `start`, `end`) VALUES (3, 1, 1, NOW() + INTERVAL 2 HOUR, NOW() + INTERVAL 3 HOUR)");
                Dictionary<string, List<Show>> live = Globals.channelShows;
                h.Click("refreshProgramScheduleToolStripMenuItem");
                Assert.True(Harness.Pump(() => rows().Length == 3));
                Assert.Equal("East:Movies|Evening News||", rows()[2]);
                // The old list still has its two shows, so the refresh put a new collection into
                // Globals.channelShows rather than adding to the old one.
                Assert.Equal(2, live["East:Movies"].Count);
            });
        }

        [Fact]
        public void BrandingCommandsWindowListsTheCommands()
        {
            Harness.Run(h =>
            {
                h.Channel("Global", "News");
                h.Start();
                h.Click("brandingCommandsToolStripMenuItem");
                Assert.True(Globals.formBrandingCommandsShowing);
                RadGridView grid = Harness.Control<RadGridView>(Globals.formBrandingCommands, "gridCommandList");
                // The window lists 11 commands, and row 5 holds the [#] command in cell 1.
                Assert.Equal(11, grid.Rows.Count);
                Assert.Equal("[#]", grid.Rows[5].Cells[1].Value);

                // Close alone must clear formBrandingCommandsShowing, with no pumping needed.
                Globals.formBrandingCommands.Close();
                Assert.False(Globals.formBrandingCommandsShowing);
            });
        }
    }
}
