/*
 * Exercises the player end to end through Harness: each test inserts tag rows, sets channel fields
 * or writes triggers.json, starts the form with h.Start, then drives it over TCP ports, form
 * controls, menu items and dialogs. Every test does that setup before h.Start. Assertions read the
 * JSON messages each Renderer records (WaitFor gives a message by action and asset name, Received
 * holds them all) and the state in Globals. Channels are keyed as group:channel in
 * Globals.dictChannels, bugs and snipes, and in h.Rows(), whose column 3 the tests pair with the
 * channel's on-air flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace Chameleon_Branding_Player.Tests
{
    /// <summary>
    /// What drives the renderers: branding and automation commands, the Send box, on and off air,
    /// the channel preferences and the close (jobs 4-7, 12, 14, 18).
    /// </summary>
    public class CommandTests
    {
        [Fact]
        public void BrandingCommandsOnTheChannelsPortShowAssetsOnProgramAndPreviewWithTheirTagValues()
        {
            Harness.Run(h =>
            {
                // Movies shows "Classic Cinema", episode "The Long Road", rated TV-14, now
                Harness.Execute("INSERT INTO asset_tag (assetID, `key`, type, isImplicit) VALUES (1, 'name', 'text', 1), (1, 'synopsis', 'text', 1), (1, 'hashtag', 'text', 1), (1, 'rating', 'text', 1)");
                // 'extra' gets a channel value, and the assertions below expect it to stay out of
                // the bug's tags.
                Harness.Execute("INSERT INTO channel_tag (channelID, `key`, value, type) VALUES (3, 'hashtag', '#Movies', 'text'), (3, 'name', 'Movies Plus', 'text'), (3, 'extra', 'undeclared', 'text')");
                // The key is written 'Synopsis' while the tags are read as 'synopsis', so the test
                // expects this explicit value to match regardless of case and to win over the
                // episode's synopsis.
                Harness.Execute("INSERT INTO named_asset_tag (namedID, `key`, value, type) VALUES (1, 'Synopsis', 'Tonight only', 'text')");
                Renderer program = h.Renderer();
                Renderer preview = h.Renderer();
                h.Channel("East", "Movies", program, preview);
                h.Start();

                // The time is taken before the send and again after the show arrives, so the bug's
                // "time" tag must equal one of them even when a minute turns during the wait, e.g.
                // 20:59 before and 21:00 after.
                string before = DateTime.Now.ToString("HH:mm");
                // Three commands split by semicolons, with spaces around them: angle brackets are
                // expected on program, square brackets on preview, and an asset name that matches
                // nothing must reach neither renderer.
                Harness.Send(h.Ports[3], "<Station Bug>; [Promo Snipe] ;<No Such Asset>");
                JObject bug = program.WaitFor("show", "Station Bug");
                string after = DateTime.Now.ToString("HH:mm");
                Assert.True((bool)bug["bug"]);
                Assert.Equal("BugScene", (string)bug["scene"]);
                JObject tags = (JObject)bug["tags"];
                Assert.Equal("Movies Plus", (string)tags["station"]["value"]);     // channel
                Assert.Equal("#ClassicCinema", (string)tags["hashtag"]["value"]);  // program over channel
                Assert.Equal("The Long Road", (string)tags["name"]["value"]);      // episode over program
                Assert.Equal("Tonight only", (string)tags["synopsis"]["value"]);   // explicit over episode
                Assert.Equal("TV-14", (string)tags["rating"]["value"]);
                Assert.Null(tags["extra"]);
                Assert.Contains((string)tags["time"]["value"], new[] { before, after });

                JObject snipe = preview.WaitFor("show", "Promo Snipe");
                Assert.False((bool)snipe["bug"]);
                Assert.Equal("Coming up next", (string)snipe["tags"]["title"]["value"]);

                Harness.Send(h.Ports[3], "</Station Bug>");
                program.WaitFor("hide", "Station Bug");
                Assert.DoesNotContain(program.Received.Concat(preview.Received), m => (string)m["name"] == "No Such Asset");
                // an update of the bug's time when a minute turns meanwhile is right
                Assert.Equal(new[] { "show", "hide" }, program.Received.Select(m => (string)m["action"]).Where(a => a != "update"));
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AutomationCommandWithAReconKeyShowsTheAssetAsServerAndAsClient(bool server)
        {
            Harness.Run(h =>
            {
                Renderer program = h.Renderer();
                Channel channel = h.Channel("Global", "News", program);
                channel.triggerIP = "127.0.0.1";
                channel.isTriggerServer = server;
                // Port 0 makes the system pick a free port. In client mode the channel's trigger
                // port is set to it, so the player connects here as to an automation system.
                TcpListener automation = new TcpListener(IPAddress.Loopback, 0);
                automation.Start();
                channel.triggerPort = server ? Harness.FreePort() : ((IPEndPoint)automation.LocalEndpoint).Port;
                // With assetOn "KEY % SHOW #" and delimiter "|", the command sent below splits
                // into "KEY R42 SHOW Station Bug" and "<offair>". % takes the recon key R42 and #
                // the asset name Station Bug.
                File.WriteAllText(Path.Combine(h.Dir, "triggers.json"), JsonConvert.SerializeObject(new Trigger { assetOn = "KEY % SHOW #", delimiter = "|" }));
                h.Start();

                string command = "KEY R42 SHOW Station Bug|<offair>";
                if (server)
                {
                    Harness.Send(channel.triggerPort, command);
                }
                else
                {
                    // Polls until the player, as client, has connected to the automation listener.
                    Assert.True(Harness.Pump(() => automation.Pending()));
                    using (TcpClient player = automation.AcceptTcpClient())
                    {
                        // The command is plain ASCII, so its character count equals the byte count
                        // Encoding.Default gives.
                        player.GetStream().Write(Encoding.Default.GetBytes(command), 0, command.Length);
                        // Waiting for hideall inside the using keeps the connection open until the
                        // player has acted on both commands.
                        program.WaitFor("hideall");
                    }
                }
                automation.Stop();

                // In client mode the show came before hideall and the connection is already
                // closed, so it must be found among the messages already received.
                JObject shown = program.WaitFor("show", "Station Bug");
                Assert.Equal("R42", (string)shown["reconkey"]);
                program.WaitFor("hideall");
                Assert.False(Globals.dictChannels["Global:News"].onair);
            });
        }

        [Fact]
        public void TheSendBoxSendsTheTypedCommandToTheSelectedChannelAsBrandingOrAutomationCommand()
        {
            Harness.Run(h =>
            {
                Renderer program = h.Renderer();
                h.Channel("Global", "News", program);
                h.Start();
                RadTextBox text = Harness.Control<RadTextBox>(h.Form, "radTextBoxTrigger");
                RadButton send = Harness.Control<RadButton>(h.Form, "radButtonTrigger");

                text.Text = "<Station Bug>";
                send.PerformClick();
                program.WaitFor("show", "Station Bug");
                // After a send the box is emptied.
                Assert.Equal(string.Empty, text.Text);

                // "<offair>" is no branding command, but the automation system's off air
                text.Text = "<offair>";
                send.PerformClick();
                Assert.True(Globals.dictChannels["Global:News"].onair);
                // Checking the automation radio button makes the Send box send the same text as an
                // automation command, which puts the channel off air.
                Harness.Control<RadRadioButton>(h.Form, "radRadioButtonAutomationCommand").Checked = true;
                text.Text = "<offair>";
                send.PerformClick();
                program.WaitFor("hideall");
                Assert.False(Globals.dictChannels["Global:News"].onair);
                Assert.False((bool)h.Rows()["Global:News"][3]);
            });
        }

        [Fact]
        public void OffAirByDoubleClickOrCommandHidesAllOnProgramAndRearmsTheBugsAndSnipes()
        {
            Harness.Run(h =>
            {
                Renderer program = h.Renderer();
                h.Channel("Global", "News", program);
                h.Start();
                // take marks every bug and snipe of the channel as taken. rearmed checks that each
                // one has been cleared again.
                Action take = () => Globals.bugs["Global:News"].Concat(Globals.snipes["Global:News"]).ToList().ForEach(s => s.taken = true);
                Func<bool> rearmed = () => Globals.bugs["Global:News"].Concat(Globals.snipes["Global:News"]).All(s => !s.taken);
                Assert.NotEmpty(Globals.bugs["Global:News"]);
                Assert.NotEmpty(Globals.snipes["Global:News"]);

                take();
                // Calls the protected Control.OnDoubleClick by reflection, as a user's
                // double-click on the grid would, to put the channel off air.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(h.Grid, new object[] { EventArgs.Empty });
                Assert.False(Globals.dictChannels["Global:News"].onair);
                Assert.False((bool)h.Rows()["Global:News"][3]);
                program.WaitFor("hideall");
                Assert.True(rearmed());

                // "<online>" on this port puts the channel back on air. Pump waits until both the
                // row cell and the flag show it.
                Harness.Send(h.Ports[1], "<online>");
                Assert.True(Harness.Pump(() => (bool)h.Rows()["Global:News"][3] && Globals.dictChannels["Global:News"].onair));
                take();
                Harness.Send(h.Ports[1], "<offline>");
                // Two hideall messages: one from the double-click and one from "<offline>".
                Assert.True(Harness.Pump(() => program.Received.Count(m => (string)m["action"] == "hideall") == 2));
                Assert.False((bool)h.Rows()["Global:News"][3]);
                Assert.True(rearmed());
            });
        }

        [Fact]
        public void ChannelPreferencesNewProgramPortIsUsedAndSavedAfterOk()
        {
            Harness.Run(h =>
            {
                Renderer old = h.Renderer();
                Renderer renewed = h.Renderer();
                h.Channel("Global", "News", old);
                h.Start();
                // OnDialog is set before the click, so it acts on the dialog that the menu item
                // opens.
                h.OnDialog = dialog =>
                {
                    RadGridView grid = Harness.Control<RadGridView>(dialog, "gridChannels");
                    // Cell 2 of the first row is the program port, entered as text, just as a user
                    // would type it.
                    grid.Rows[0].Cells[2].Value = renewed.Port.ToString();
                    Harness.Control<Button>(dialog, "btnOK").PerformClick();
                };
                h.Click("channelPreferencesToolStripMenuItem");

                Harness.Send(h.Ports[1], "<Station Bug>");
                renewed.WaitFor("show", "Station Bug");
                // Nothing reached the old program port once OK was pressed.
                Assert.Empty(old.Received);
                // The new port is also written as cgPort of the first entry in the channels file.
                Assert.Equal(renewed.Port, (int)JArray.Parse(File.ReadAllText(Globals.channelsFile))[0]["cgPort"]);
            });
        }

        [Fact]
        public void CloseHidesAllOnProgramAndPreviewAndSavesTheChannelsForTheNextStart()
        {
            Harness.Run(h =>
            {
                Renderer program = h.Renderer();
                Renderer preview = h.Renderer();
                // The channel starts off air, so the on-air state saved on close can only come
                // from the "<online>" sent below.
                Channel channel = h.Channel("Global", "News", program, preview, onair: false);
                channel.triggerIP = "127.0.0.1";
                channel.triggerPort = Harness.FreePort();
                channel.isTriggerServer = true;
                h.Start();
                Harness.Send(h.Ports[1], "<online>");
                Harness.Pump(() => Globals.dictChannels["Global:News"].onair);

                // Closing the form must send hideall to both program and preview.
                h.Form.Close();
                program.WaitFor("hideall");
                preview.WaitFor("hideall");

                // Clearing the harness channels makes the second start load only what the close
                // saved, so every field compared below comes from the file.
                h.Channels.Clear();
                h.Start();
                Channel saved = Globals.dictChannels.Values.Single();
                Assert.Equal(new object[] { "News", program.Port, preview.Port, "127.0.0.1", channel.triggerPort, true, true },
                             new object[] { saved.channel, saved.cgPort, saved.previewPort, saved.triggerIP, saved.triggerPort, saved.isTriggerServer, saved.onair });
            });
        }

        [Fact]
        public void NewAutomationCommandDefinitionsAreListedAndObeyedWithoutARestart()
        {
            Harness.Run(h =>
            {
                Renderer program = h.Renderer();
                Channel channel = h.Channel("Global", "News", program);
                channel.triggerIP = "127.0.0.1";
                channel.triggerPort = Harness.FreePort();
                channel.isTriggerServer = true;
                h.Start();
                h.Click("showTriggerToolStripMenuItem");
                RadGridView list = Harness.Control<RadGridView>(Globals.formTriggers, "gridCommandList");
                // Column 1 of the command list holds each command's format string.
                Func<string[]> formats = () => Enumerable.Range(0, list.Rows.Count).Select(i => (string)list.Rows[i].Cells[1].Value).ToArray();
                Assert.Contains("<#>", formats());

                h.OnDialog = dialog =>
                {
                    // The new asset-on format puts the asset name first and the recon key last,
                    // the reverse of the order used in the automation test above.
                    Harness.Control<TextBox>(dialog, "textBoxAssetOn").Text = "PLAY # KEY %";
                    Harness.Control<Button>(dialog, "btnOK").PerformClick();
                };
                h.Click("triggerPreferencesToolStripMenuItem");
                // The new format shows in the open list without a restart.
                Assert.Contains("PLAY # KEY %", formats());

                // "PLAY Station Bug KEY R7" matches "PLAY # KEY %", with # as Station Bug and % as
                // R7.
                Harness.Send(channel.triggerPort, "PLAY Station Bug KEY R7");
                Assert.Equal("R7", (string)program.WaitFor("show", "Station Bug")["reconkey"]);
            });
        }
    }
}
