/*
 * Checks FormMain's start and what it keeps doing afterwards: listing channels, refusing bad
 * starts, the preferences route, per-channel timecode, the heartbeat row, update checks and the
 * system tray. Each test sets Harness fields or database rows and calls Start. It then reads the
 * grid through Rows, the message boxes answered by the dialog timer, the files in the harness
 * folder, or rows in branding_test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace Chameleon_Branding_Player.Tests
{
    /// <summary>
    /// The start and what the main window keeps up after it (jobs 1-3, 15-17).
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartListsTheChannelsOfTheChannelsFileWithTheirPorts()
        {
            Harness.Run(h =>
            {
                h.Channel("Global", "News");
                h.Channel("East", "Movies");
                h.Start();

                var rows = h.Rows();
                // Keys are sorted before comparing, so the grid's row order plays no part.
                Assert.Equal(new[] { "East:Movies", "Global:News" }, rows.Keys.OrderBy(k => k));
                // Cell 2 shows the port LoadDatabase gave the sample channel: channel 1 is News
                // and channel 3 is Movies.
                Assert.Equal(h.Ports[1].ToString(), rows["Global:News"][2]);
                Assert.Equal(h.Ports[3].ToString(), rows["East:Movies"][2]);
                Assert.True(h.Form.Visible);
                Assert.Empty(h.MessageBoxes);
            });
        }

        [Theory]
        [InlineData("flow", "Could not connect to the database.")]
        [InlineData("password", "Invalid Flow credentials")]
        [InlineData("database", "No channels available in the database. Make sure players are defined for channels.")]
        [InlineData("channels file", "No channels have been selected.")]
        public void StartEndsWithTheMistakeAndLeavesTheChannelsFile(string mistake, string message)
        {
            Harness.Run(h =>
            {
                // Every case uses a Weather channel. For the channels file case it is put in group
                // East, and the other cases put it in Global.
                h.Channel(mistake == "channels file" ? "East" : "Global", "Weather");
                // Each case breaks exactly one thing: an unreadable Flow document, a wrong Flow
                // password, every channel marked deleted, or a channel file entry that fails.
                h.FlowReadable = mistake != "flow";
                h.FlowPassword = mistake == "password" ? "wrong" : "demo";
                if (mistake == "database")
                    Harness.Execute("UPDATE channel SET deleted=1");
                h.Start();

                // Exactly one message box must appear, with the expected text, and the window must
                // stay hidden.
                Assert.Equal(new[] { message }, h.MessageBoxes);
                Assert.False(h.Form.Visible);
                // The channels file must still hold exactly what Start wrote, so a failed start
                // leaves it as it was.
                Assert.Equal(JsonConvert.SerializeObject(h.Channels), File.ReadAllText(Globals.channelsFile));
            });
        }

        [Fact]
        public void StartThroughThePreferencesKeepsOnlyTheCheckedChannels()
        {
            Harness.Run(h =>
            {
                Renderer renderer = h.Renderer();
                h.Channel("Global", "News", renderer);
                h.Channel("East", "Movies");
                h.ShowPreferences = true;
                // An empty database password; the handler below types the right one into FormDB.
                h.DatabasePassword = string.Empty;
                h.OnDialog = dialog =>
                {
                    if (dialog is FormDB)
                    {
                        Harness.Control<TextBox>(dialog, "textBoxDBPassword").Text = "branding";
                        Harness.Control<Button>(dialog, "btnOK").PerformClick();
                    }
                    else if (dialog is FormPrefs)
                    {
                        RadGridView grid = Harness.Control<RadGridView>(dialog, "gridChannels");
                        // Checks every row in column 0 except East:Movies.
                        for (int i = 0; i < grid.Rows.Count; i++)
                            grid.Rows[i].Cells[0].Value = (string)grid.Rows[i].Cells[1].Value != "East:Movies";
                        // Segment support is turned on here so the test can read it back from the
                        // saved preferences file.
                        Harness.Control<CheckBox>(dialog, "checkBoxSegmentSupport").Checked = true;
                        Harness.Control<Button>(dialog, "btnOK").PerformClick();
                    }
                };
                h.Start();

                // After FormPrefs, Global:Sports is listed though the channels file did not name
                // it, and East:Movies is gone.
                Assert.Equal(new[] { "Global:News", "Global:Sports" }, h.Rows().Keys.OrderBy(k => k));
                // News keeps the renderer port that came from the channels file.
                Assert.Equal(renderer.Port, Globals.dictChannels["Global:News"].cgPort);
                JObject saved = JObject.Parse(File.ReadAllText(Globals.preferencesFile));
                Assert.Equal("branding", (string)saved["MySQLPassword"]);
                Assert.True((bool)saved["segmentSupport"]);
            });
        }

        [Fact]
        public void TimecodeShowsEachChannelsClockWithItsTimeAdjust()
        {
            Harness.Run(h =>
            {
                h.Channel("Global", "News");
                h.Channel("Global", "Sports");
                h.Start();
                // Waits until the Sports timecode cell is filled, so both clocks are shown before
                // they are read.
                Harness.Pump(() => (string)h.Rows()["Global:Sports"][0] != string.Empty, 3);

                var rows = h.Rows();
                foreach (var expected in new[] { Tuple.Create("Global:News", 0), Tuple.Create("Global:Sports", 90) })
                {
                    TimeSpan shown = TimeSpan.Parse((string)rows[expected.Item1][0]);
                    // The offset in seconds between the shown clock and now plus the channel's
                    // time adjust: 0 minutes for News, 90 for Sports.
                    double off = (shown - DateTime.Now.AddMinutes(expected.Item2).TimeOfDay).TotalSeconds;
                    // Wraps the offset into the range from -43200 to 43200 so a clock read across
                    // midnight still compares. For example, 86399 gives (86399 + 129600) % 86400 -
                    // 43200 = -1.
                    Assert.InRange((off + 86400 * 1.5) % 86400 - 43200, -2, 2);
                }
            });
        }

        [Fact]
        public void HeartbeatIsRecordedAtStartRenewedByItsTimerAndClosedAtExit()
        {
            Harness.Run(h =>
            {
                h.Channel("Global", "News");
                h.Start();
                // Active flag, status, and the minutes from lastBeat to nextBeat, joined with
                // spaces into one string.
                Func<string> status = () => (string)Harness.Scalar("SELECT CONCAT(active, ' ', status, ' ', TIMESTAMPDIFF(MINUTE, lastBeat, nextBeat)) FROM agent_status WHERE module='Player'");
                Assert.Equal("1 Player Active 5", status());

                Harness.Execute("UPDATE agent_status SET status='stale'");
                // Shortens FormMain's private heartbeat timer to 100 ms, so the renewal falls
                // inside the 5 s pump.
                h.Field<Timer>("timerAgentStatus").Interval = 100;
                Assert.True(Harness.Pump(() => status() == "1 Player Active 5", 5));

                h.Form.Close();
                // Read straight after Close with no pumping, so the closed state must be written
                // during Close itself.
                Assert.Equal("0 Player Closed 0", status());
            });
        }

        [Fact]
        public void CheckForUpdatesTellsWhetherTheProductIsOlderEqualOrMissing()
        {
            Harness.Run(h =>
            {
                h.Channel("Global", "News");
                h.Start();
                // Reads versions.json from the test output folder. The finally block restores its
                // sample text even if a click throws.
                string versions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "versions.json");
                string sample = File.ReadAllText(versions);
                string product = typeof(FormMain).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
                Version version = new Version(typeof(FormMain).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
                try
                {
                    // Lists the product one major version higher, then at the same version, then
                    // not at all, with one click for each.
                    foreach (var listed in new[] { new Version(version.Major + 1, 0).ToString(), version.ToString(), null })
                    {
                        JObject products = new JObject();
                        if (listed != null)
                            products[product] = new JObject(new JProperty("version", listed));
                        File.WriteAllText(versions, new JObject(new JProperty("products", products)).ToString());
                        h.Click("checkForUpdatesToolStripMenuItem");
                    }
                }
                finally
                {
                    File.WriteAllText(versions, sample);
                }

                // The product name is removed from each message, so only the fixed wording is
                // compared, in click order.
                Assert.Equal(new[] { "An update is available for ", " is up-to-date", " is not in the Check For Updates database" },
                             h.MessageBoxes.Select(m => m.Replace(product, string.Empty)));
            });
        }

        [Fact]
        public void WithTheSystemTrayClosingHidesTheWindowAndTheTrayMenuShowsItOrShutsDown()
        {
            Harness.Run(h =>
            {
                Renderer program = h.Renderer();
                h.Channel("Global", "News", program);
                h.Preferences["useSystemTray"] = true;
                h.Start();
                // With useSystemTray set, the window must hide itself within 5 s of start.
                Assert.True(Harness.Pump(() => !h.Form.Visible, 5));

                ContextMenuStrip tray = h.Field<ContextMenuStrip>("trayMenu");
                tray.Items["mnuBrandingPlayer"].PerformClick();
                Assert.True(h.Form.Visible);
                // Close now only hides the window: the form stays undisposed so the tray menu can
                // show it again.
                h.Form.Close();
                Assert.False(h.Form.Visible);
                Assert.False(h.Form.IsDisposed);

                // Deleted so the check below can only pass on a file rewritten during shutdown.
                File.Delete(Globals.channelsFile);
                // Yes answers the single confirmation that the shutdown item asks.
                h.MessageBoxAnswer = DialogResult.Yes;
                tray.Items["mnuShutdown"].PerformClick();
                Assert.True(Harness.Pump(() => h.Form.IsDisposed, 5));
                Assert.Single(h.MessageBoxes);
                // The rewritten channels file holds only News.
                Assert.Equal("News", (string)JArray.Parse(File.ReadAllText(Globals.channelsFile)).Single()["channel"]);
                program.WaitFor("hideall");
            });
        }
    }
}
