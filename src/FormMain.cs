/*
 * Runs the main window: at load it reads connection settings, resolves the user's content groups,
 * builds the channel list from MySQL and the saved channels file, and fills the grid. A 50 ms
 * timecode timer then does the work once per new second: it shows each channel's adjusted clock,
 * switches channels on and off air from segment schedules, refreshes countdowns and shows or hides
 * scheduled bugs and snipes. GetAssets and GetPrograms read into private temp dictionaries, often
 * on background workers with their own connections. Only UpdateAssets and UpdatePrograms, on the
 * UI thread, publish that data to Globals. Channel state is saved as JSON on close and after
 * channel preferences change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Newtonsoft.Json;

using BLSoft;
using MySql.Data.MySqlClient;

using ReaderUtils;
using Chameleon.API;
using Telerik.WinControls.UI;

namespace Chameleon_Branding_Player
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Turns DateTime values into the text sent as schedule query parameters: year-month-day,
        /// then a 24-hour time such as 14:05:09. Used for the program window in GetPrograms and for
        /// the bug and snipe windows in GetAssets.
        /// </summary>
        private const string MYSQL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Returns a row only when a table named channel_tag exists. FormMain_Load stores
        /// reader.HasRows in Globals.channelTags, and GetAssets reads channel tags only when that
        /// flag is true, so older schemas without the table still load.
        /// </summary>
        private const string CHECK_FOR_CHANNEL_TAGS = "SELECT TABLE_NAME FROM information_schema.tables WHERE table_name='channel_tag'";

        /// <summary>
        /// Written by the loading and daily workers on a background thread and read in their
        /// RunWorkerCompleted handlers on the UI thread. currentVersion is fetched only when
        /// upToDate is false; an empty value there means the update service has no entry for the
        /// product.
        /// </summary>
        private bool upToDate = true;
        private string currentVersion = string.Empty;

        /// <summary>
        /// When false, FormMain_FormClosing cancels every close and hides the window to the tray.
        /// Set from Globals.useSystemTray at load and by the tray menu item, and forced true by the
        /// tray Shutdown command before it closes.
        /// </summary>
        private bool shutdown = true;

        /// <summary>
        /// Time of the last tick that did work. timerTimecode_Tick compares its HH:mm:ss with the
        /// current time so the 50 ms timer acts once per second, and all per-second calculations in
        /// that tick use this one value.
        /// </summary>
        private DateTime now = DateTime.Now;

        /// <summary>
        /// Set when the user answers OK to FormShowPrefsQuestion at load. It makes FormMain_Load
        /// show the database dialog and FormPrefs instead of restoring the channel selection from
        /// the saved channels file.
        /// </summary>
        private bool showPrefs;
        /// <summary>
        /// Raised while code sets the tray menu item's Checked state, so
        /// useSystemTrayToolStripMenuItem_Click does not treat that assignment as a user choice.
        /// </summary>
        private bool ignoreEvents;
        /// <summary>
        /// Set before every early Close in FormMain_Load. FormMain_FormClosed then skips writing
        /// the channels file and the HideAll calls, so a failed start does not replace the saved
        /// channel state.
        /// </summary>
        private bool quickExit;

        /// <summary>
        /// Created near the end of FormMain_Load from ConnStr(). Heartbeats are sent then, on each
        /// timerAgentStatus tick and once more on close; it stays null when load ends early, and
        /// both later callers check for that.
        /// </summary>
        private AgentStatus agentStatus;

        /// <summary>
        /// Three separate connections: dbConn for the setup queries in FormMain_Load, dbConnAssets
        /// used only by GetAssets, and dbConnPrograms used only by GetPrograms. The asset worker
        /// and a program schedule worker can therefore run at the same time without sharing one
        /// connection.
        /// </summary>
        private MySqlConnection dbConn;
        private MySqlConnection dbConnAssets;
        private MySqlConnection dbConnPrograms;

        /// <summary>
        /// Bound to dbConn by DBInit; FormMain_Load replaces its CommandText for each setup query
        /// in turn.
        /// </summary>
        private MySqlCommand dbCommand;
        /// <summary>
        /// This and the asset, schedule, tag and segment commands below are created, prepared and
        /// disposed inside each GetAssets call. The fields only carry them between the steps of
        /// that call.
        /// </summary>
        private MySqlCommand dbCommandChannelAssets;
        private MySqlCommand dbCommandBugSchedule;
        private MySqlCommand dbCommandSnipeSchedule;
        private MySqlCommand dbCommandExplicitTags;
        private MySqlCommand dbCommandImplicitTags;
        private MySqlCommand dbCommandChannelTags;
        private MySqlCommand dbCommandSegments;
        /// <summary>
        /// Bound to dbConnPrograms by DBInitPrograms; GetPrograms uses it for the rating table
        /// query only.
        /// </summary>
        private MySqlCommand dbCommandPrograms;
        /// <summary>
        /// Created, prepared and disposed inside each GetPrograms call, as are the program and
        /// episode commands after it.
        /// </summary>
        private MySqlCommand dbCommandProgramSchedule;
        private MySqlCommand dbCommandProgram;
        private MySqlCommand dbCommandProgramTags;
        private MySqlCommand dbCommandEpisode;
        private MySqlCommand dbCommandEpisodeTags;

        /// <summary>
        /// Local data store of show data to avoid locking 
        /// resource on main data.
        /// </summary>
        private Dictionary<string, List<Show>> tempShows = new Dictionary<string, List<Show>>();

        /// <summary>
        /// The key is the channel, which holds a list of tags.
        /// </summary>
        private Dictionary<int, Dictionary<string, DynamicTag>> tempProgramTags = new Dictionary<int, Dictionary<string, DynamicTag>>();

        /// <summary>
        /// The key is the channel, which holds a list of tags.
        /// </summary>
        private Dictionary<int, Dictionary<string, DynamicTag>> tempEpisodeTags = new Dictionary<int, Dictionary<string, DynamicTag>>();

        /// <summary>
        /// Local data store of asset data to avoid locking 
        /// resource on main data.
        /// </summary>
        // A dictionary of channel keyed assets
        private Dictionary<string, Dictionary<string, Asset>> tempAssets = new Dictionary<string, Dictionary<string, Asset>>();
        // A dictionary of channel keyed bugs
        private Dictionary<string, List<ScheduledAsset>> tempBugs = new Dictionary<string, List<ScheduledAsset>>();
        // A dictionary of channel keyed snipes
        private Dictionary<string, List<ScheduledAsset>> tempSnipes = new Dictionary<string, List<ScheduledAsset>>();
        /// <summary>
        /// The key is the channel, which holds a list of tags.
        /// </summary>
        private Dictionary<string, Dictionary<string, DynamicTag>> tempChannelTags = new Dictionary<string, Dictionary<string, DynamicTag>>();

        /// <summary>
        /// Segments per channel key as read by GetAssets: at most ten per channel, ordered by
        /// start, each ending at or after the channel's local time when read. Published to
        /// Globals.segments by UpdateAssets and walked by timerTimecode_Tick.
        /// </summary>
        private Dictionary<string, List<Segment>> tempSegments = new Dictionary<string, List<Segment>>();
        /// <summary>
        /// True until the first timer tick that runs with segment support on. That tick sets each
        /// channel from its current segment window; later ticks only react at exact segment start
        /// and end seconds.
        /// </summary>
        private bool justLaunched = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public FormMain()
        {
            // Builds the designer controls only; every data load waits for the Load event.
            InitializeComponent();
        }

        /// <summary>
        /// Handle Form Load() events.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The parsed product version is used here only to write the launch line in the log.
            VersionInfo vi = VersionInfo.Parse(Application.ProductVersion);
            ErrorLog.Log(string.Format("Application Launched - Version {0}", vi.ToString()));

            // Clean up old log files
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));

            // get our IP address (if we have one)
            toolStripStatusLabelIP.Text = Utilities.GetMyIPaddress();

            // for drag drop, we need apartment state of single threaded
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
                Thread.CurrentThread.SetApartmentState(ApartmentState.STA);

            // open prefs file and get interesting info
            Globals.ReadPreferences();

            // get out singleton this'ing.
            Globals.formMain = this;

            // state of check box
            ignoreEvents = true;
            // ignoreEvents is raised around this assignment so the menu handler ignores it. The
            // item has CheckOnClick, so later user clicks flip Checked before the handler copies
            // it into Globals.useSystemTray.
            useSystemTrayToolStripMenuItem.Checked = Globals.useSystemTray;
            ignoreEvents = false;
            // With the tray setting on, shutdown is false, so closing the window or choosing Exit
            // hides it rather than ending the program.
            shutdown = !Globals.useSystemTray;

            // File menu exit changes from "exit" to "hide to system tray" based on system tray state
            exitToolStripMenuItem.Text = Globals.useSystemTray ? "Hide to System Tray" : "Exit";

            // Set the text of the about menu (# characters changes the format of the displayed menu)
            aboutToolStripMenuItem.Text += string.Format(" {0}...", Application.ProductName);
            // Appends the company name from the assembly attributes, so the Contact item reads
            // Contact followed by that name and an ellipsis.
            contactSelveTraToolStripMenuItem.Text += string.Format(" {0}...", Application.CompanyName);

            // Check to see if we should show preferences
            if (new FormShowPrefsQuestion().ShowDialog(this) == DialogResult.OK)
            {
                // OK here selects the dialog path: FormDB and FormPrefs are shown below instead of
                // restoring the channel selection from the saved file.
                showPrefs = true;
            }

            // Get database info
            if (showPrefs && new FormDB().ShowDialog(this) != DialogResult.OK)
            {
                // Cancelling the database dialog ends the load; quickExit keeps
                // FormMain_FormClosed from saving channel state that was never built.
                quickExit = true;
                this.Close();
                return;
            }

            // MySql and Flow database connections -------------
            FlowConnect flow = new FlowConnect(Globals.flowURL);
            if (flow == null)
            {
                quickExit = true;
                MessageBox.Show("Could not connect to the database.");
                this.Close();
                return;
            }
            // By default, we connect to the database given --------------
            ICollection<FlowPreferenceItem> dbInfo = flow.GetPreferences();
            // The Flow preferences supply the MySQL server, database name and port. A non-numeric
            // DBPort makes TryParse store 0 in Globals.MySQLPort, which the connection strings
            // then carry.
            Globals.MySQLServer = dbInfo.GetValue("DBLocation");
            Globals.DatabaseName = dbInfo.GetValue("DBName");
            int.TryParse(dbInfo.GetValue("DBPort"), out Globals.MySQLPort);

            // Placeholder objects so later calls have something to work on; DBInit and
            // DBInitPrograms replace the main and program connections and bind dbCommand and
            // dbCommandPrograms, and DBInitAssets replaces dbConnAssets.
            dbConn = new MySqlConnection();
            dbConnAssets = new MySqlConnection();
            dbConnPrograms = new MySqlConnection();
            dbCommand = new MySqlCommand();
            dbCommandPrograms = new MySqlCommand();

            // there is a possibility that the database the flow program is pointing to is down
            DBInit();
            // This open only proves the server accepts the configured credentials. The connection
            // is closed straight away and reopened further down for the channel queries.
            if (!DBConnect())
            {
                quickExit = true;
                MessageBox.Show("Could not connect to the database.");
                this.Close();
                return;
            }
            DBDisconnect();

            // now init the assets connection & prepared statements
            DBInitAssets();
            // The asset and program connection strings are built here, before GetAssets and
            // GetPrograms first run at the end of this method.
            DBInitPrograms();

            // Get the flow userid and password, check if it is a group, and populate hub id dictionary if so
            bool success = false;
            // hubIDs maps each content group name the user may see to its hub id; the key Global
            // stands for channels whose hubID is NULL.
            Dictionary<string, int> hubIDs;
            // When extra MySQL parameters are configured, groups are resolved over a direct
            // database connection with those parameters; otherwise through the Flow URL. Either
            // way the same Flow user and password are checked.
            if(Globals.MySqlAdditionalParams.Length > 0)
            {
                success = ReaderUtils.ContentGroups.GetContentGroups(Globals.MySQLServer, Globals.DatabaseName, Globals.MySQLPort, Globals.MySQLUserid, Globals.MySQLPassword, Globals.MySqlAdditionalParams, Globals.flowUserid, Globals.flowPassword, out hubIDs);
            }
            else
            {
                success = ReaderUtils.ContentGroups.GetContentGroups(Globals.flowURL, Globals.flowUserid, Globals.flowPassword, out hubIDs);
            }

            // A false result is treated as bad Flow credentials and ends the load before any
            // channel query.
            if (!success)
            {
                quickExit = true;
                MessageBox.Show("Invalid Flow credentials");
                this.Close();
                return;
            }

            // load the channels we have access to
            if (DBConnect())
            {
                try
                {
                    // channel_tag is optional in the schema; whether it exists decides if
                    // GetAssets reads channel tags at all.
                    dbCommand.CommandText = CHECK_FOR_CHANNEL_TAGS;
                    using (MySqlDataReader reader = dbCommand.ExecuteReader())
                    {
                        Globals.channelTags = reader.HasRows;
                    }

                    bool timeZoneExists = false;

                    // timeZoneId is an optional column of branding_player. The channel queries
                    // below ask for a sixth column only when it exists, and reading index 5 is
                    // guarded by the same flag.
                    dbCommand.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_NAME = 'branding_player' AND COLUMN_NAME = 'timeZoneId'";
                    using (MySqlDataReader reader = dbCommand.ExecuteReader())
                    {
                        timeZoneExists = reader.HasRows;
                    }

                    // Channels with a NULL hubID belong to the Global group and are loaded only
                    // when the user has access to that group.
                    if (hubIDs.ContainsKey("Global"))
                    {
                        if (timeZoneExists)
                            dbCommand.CommandText = "SELECT C.ID, C.name, P.ip, P.port, P.timeAdjust, P.timeZoneId FROM channel C JOIN branding_player P ON P.channelID=C.ID WHERE C.hubID IS NULL AND C.deleted = 0";
                        else
                            dbCommand.CommandText = "SELECT C.ID, C.name, P.ip, P.port, P.timeAdjust FROM channel C JOIN branding_player P ON P.channelID=C.ID WHERE C.hubID IS NULL AND C.deleted = 0";

                        using (MySqlDataReader reader = dbCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string name = reader.GetString(1);
                                //Issue 281: Mod to require group name to be unique
                                string key = "Global:" + name;
                                // Keys are group name, a colon and channel name, for example
                                // Global:News, so equal names in different groups stay separate. A
                                // repeated key keeps the first row read and ignores the rest.
                                if (!Globals.dictChannels.ContainsKey(key))
                                {
                                    Channel channel = new Channel();
                                    channel.ID = reader.GetInt32(0);
                                    channel.channel = name;
                                    channel.contentGroup = "Global";
                                    channel.hubID = null;

                                    // Try to use the ip and port in db
                                    if (!reader.IsDBNull(2) && !reader.IsDBNull(3))
                                    {
                                        // Address and port are taken only when both columns are
                                        // non-NULL and the port is non-zero; otherwise the Channel
                                        // keeps its defaults and the grid later shows an empty
                                        // port cell.
                                        int port = reader.GetInt32(3);
                                        if (port != 0)
                                        {
                                            channel.port = port;
                                            channel.ip = reader.GetString(2);
                                        }
                                    }
                                    // The time value is kept as whole minutes, truncated toward
                                    // zero, so -01:30:00 becomes -90. This offset is added to the
                                    // computer clock for all of the channel's display, segment and
                                    // schedule timing.
                                    TimeSpan timeAdjust = reader.GetTimeSpan(4);
                                    channel.timeAdjust = (int)timeAdjust.TotalMinutes;
                                    if (timeZoneExists && !reader.IsDBNull(5))
                                        channel.timeZone = reader.GetString(5);
                                    Globals.dictChannels.Add(key, channel);
                                }
                            }
                        }
                    }

                    // Add the channels in the groups the user has access to -----------------------
                    // Get info for each group
                    foreach (KeyValuePair<string, int> keyValuePair in hubIDs)
                    {
                        //Issue 281: Mod to require group name to be unique
                        if (timeZoneExists)
                            dbCommand.CommandText = string.Format("SELECT C.ID, C.name, P.ip, P.port, P.timeAdjust, P.timeZoneId FROM channel C JOIN branding_player P ON P.channelID=C.ID WHERE C.deleted = 0 AND C.hubID={0}", keyValuePair.Value);
                        else
                            dbCommand.CommandText = string.Format("SELECT C.ID, C.name, P.ip, P.port, P.timeAdjust FROM channel C JOIN branding_player P ON P.channelID=C.ID WHERE C.deleted = 0 AND C.hubID={0}", keyValuePair.Value);

                        using (MySqlDataReader reader = dbCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string name = reader.GetString(1);
                                // Same key format as for Global channels, using this group's name.
                                // The hub id kept on the channel later limits GetAssets to assets
                                // of that hub or of no hub.
                                string key = keyValuePair.Key + ":" + name;
                                if (!Globals.dictChannels.ContainsKey(key))
                                {
                                    Channel channel = new Channel();
                                    channel.ID = reader.GetInt32(0);
                                    channel.channel = name;
                                    channel.contentGroup = keyValuePair.Key;
                                    channel.hubID = keyValuePair.Value;     // keeps track of content groups for each channel

                                    // Try to use the ip and port in db
                                    if (!reader.IsDBNull(2) && !reader.IsDBNull(3))
                                    {
                                        int port = reader.GetInt32(3);
                                        if (port != 0)
                                        {
                                            channel.port = port;
                                            channel.ip = reader.GetString(2);
                                        }
                                    }
                                    TimeSpan timeAdjust = reader.GetTimeSpan(4);
                                    channel.timeAdjust = (int)timeAdjust.TotalMinutes;
                                    if (timeZoneExists && !reader.IsDBNull(5))
                                        channel.timeZone = reader.GetString(5);
                                    Globals.dictChannels.Add(key, channel);
                                }
                            }
                        }
                    }
                    // End Group mod -----------------------------------------------------------
                }
                catch (Exception ex)
                {
                    // A failing query is logged and stops the remaining channel reads; whatever
                    // was added so far is kept, and the count check below ends the load if nothing
                    // was.
                    ErrorLog.Log(ErrorLogType.Error, "FormMain_Load():" + ex.Message);
                }
                DBDisconnect();
            }

            // An empty list means no channel with a branding_player row was reachable through the
            // user's groups.
            if (Globals.dictChannels.Count == 0)
            {
                quickExit = true;
                MessageBox.Show("No channels available in the database. Make sure players are defined for channels.");

                this.Close();
                return;
            }

            // Load the user's preferences if they need them..
            if (showPrefs)
            {
                // FormPrefs works on Globals.dictChannels directly; cancelling it ends the load
                // without saving.
                if (new FormPrefs().ShowDialog() != DialogResult.OK)
                {
                    quickExit = true;
                    this.Close();
                    return;
                }
            }
            else
            {
                // Load the channel backup prefs
                Dictionary<string, Channel> prefsChannels = new Dictionary<string, Channel>();
                // Without showPrefs, the file written at the last close is the record of which
                // channels were selected and how their endpoints were set.
                if (File.Exists(Globals.channelsFile))
                {
                    try
                    {
                        // A missing file or unreadable JSON leaves prefsChannels empty, which
                        // removes every channel below and stops the load with the no-channels
                        // message.
                        List<Channel> dict = JsonConvert.DeserializeObject<List<Channel>>(File.ReadAllText(Globals.channelsFile));
                        foreach (Channel channel in dict)
                        {
                            //Issue 281: Mod to require group name to be unique
                            string key = channel.contentGroup + ":" + channel.channel;
                            // Entries with the same key keep the first one found in the file.
                            if (!prefsChannels.ContainsKey(key))
                            {
                                prefsChannels.Add(key, channel);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Log(ErrorLogType.Error, "FormMain_Load():" + ex.Message);
                    }
                }

                // Filter out the channels that were not set last time
                List<string> toBeDeleted = new List<string>();
                // Database values such as ID, name, address and time settings stay from the query
                // above; only the cg, preview and trigger endpoints, the trigger server flag and
                // the on-air state come from the file. With Global:News and Global:Sports in the
                // database and only Global:News in the file, only Global:News is kept.
                foreach (KeyValuePair<string, Channel> channelKeyValuePair in Globals.dictChannels)
                {
                    if (prefsChannels.ContainsKey(channelKeyValuePair.Key))
                    {
                        channelKeyValuePair.Value.cgIP = prefsChannels[channelKeyValuePair.Key].cgIP;
                        channelKeyValuePair.Value.cgPort = prefsChannels[channelKeyValuePair.Key].cgPort;
                        channelKeyValuePair.Value.previewIP = prefsChannels[channelKeyValuePair.Key].previewIP;
                        channelKeyValuePair.Value.previewPort = prefsChannels[channelKeyValuePair.Key].previewPort;
                        channelKeyValuePair.Value.triggerIP = prefsChannels[channelKeyValuePair.Key].triggerIP;
                        channelKeyValuePair.Value.triggerPort = prefsChannels[channelKeyValuePair.Key].triggerPort;
                        channelKeyValuePair.Value.isTriggerServer = prefsChannels[channelKeyValuePair.Key].isTriggerServer;
                        channelKeyValuePair.Value.onair = prefsChannels[channelKeyValuePair.Key].onair; //Issue 310
                    }
                    else
                        toBeDeleted.Add(channelKeyValuePair.Key);
                }
                // Now, remove channels from globals that haven't been selected
                foreach (string channelKey in toBeDeleted)
                    Globals.dictChannels.Remove(channelKey);
            }

            // Reached when the saved file selected none of the channels the database offered.
            if (Globals.dictChannels.Count == 0)
            {
                quickExit = true;
                MessageBox.Show("No channels have been selected.");
                this.Close();
                return;
            }

            // One-based row number, used as an extra alias for the channel. Rows are added in the
            // dictionary's enumeration order, and the segment code in timerTimecode_Tick relies on
            // that order to find a channel's row by counting.
            int channelNumber = 1;
            //Issue 281: Mod to require group name to be unique
            foreach (KeyValuePair<string, Channel> channelKeyValuePair in Globals.dictChannels)
            {
                // A port of zero or less shows as an empty cell.
                String channelPort = channelKeyValuePair.Value.port > 0 ? channelKeyValuePair.Value.port.ToString() : string.Empty;
                // Cell order matters: other methods read Cells[0] for the timecode, Cells[1] for
                // the channel key and Cells[3] for the on-air checkbox by index.
                gridChannels.Rows.Add(new object[] {
                                                       string.Empty,                    // Timecode
                                                       channelKeyValuePair.Key,          // Channel Name
                                                       channelPort,                      // Port or empty string
                                                       channelKeyValuePair.Value.onair   // On Air (Telerik checkbox)
                                                   });

                // Add to lookup (we lower the channel name for case insensitivity)
                string channelLower = channelKeyValuePair.Value.channel.ToLower();
                // ChannelsLowerCase maps three lowercase aliases to the full key: the bare name,
                // the full key and the row number. Global:News on row 2 gives news, global:news
                // and 2. When two groups share a bare name, the first channel added keeps that
                // alias.
                if (!Globals.ChannelsLowerCase.ContainsKey(channelLower))
                    Globals.ChannelsLowerCase.Add(channelLower, channelKeyValuePair.Key);

                // Add to lookup (key that includes the group to uniquely identify the channels)
                channelLower = channelKeyValuePair.Key.ToLower();
                if (!Globals.ChannelsLowerCase.ContainsKey(channelLower))
                    Globals.ChannelsLowerCase.Add(channelLower, channelKeyValuePair.Key);

                // Add to lookup
                channelLower = channelNumber.ToString();
                if (!Globals.ChannelsLowerCase.ContainsKey(channelLower))
                    Globals.ChannelsLowerCase.Add(channelLower, channelKeyValuePair.Key);

                // initialize channel cg or bp ------------------------------------
                channelKeyValuePair.Value.cg = new CG(channelKeyValuePair.Value);
                // These objects are built from the merged Channel, after its endpoints were set
                // from the file or from FormPrefs.
                channelKeyValuePair.Value.bp = new BrandingPlayer(channelKeyValuePair.Value);
                channelKeyValuePair.Value.auto = new Automation(channelKeyValuePair.Value);
                channelNumber++;
            }
            // highlight the first one
            gridChannels.Rows[0].IsCurrent = true;

            // Update version report
            bgWorkerLoading.RunWorkerAsync();

            // Load assets & programs for first time
            GetAssets();
            // Assets are read once on the UI thread and published at once, so the first timer tick
            // already has Globals.assets, bugs, snipes and segments to work with.
            UpdateAssets();
            // 0 starts the 24-hour program window at the current channel time rather than one
            // minute ahead.
            GetPrograms(0);
            UpdatePrograms();

            // Get triggers
            UpdateTriggers();

            // Kickoff the timecode timer
            timerTimecode.Start();

            // Agent status background thread release
            agentStatus = new AgentStatus(ConnStr());
            // The first heartbeat goes out at once; timerAgentStatus repeats it every 300000 ms,
            // its designer interval.
            agentStatus.ModuleName = "Player";
            agentStatus.HeartBeat(true, "Player Active", 5);

            // Init assets timer & start
            timerAssets.Interval = Globals.readAssetsMinutes * 60000;
            // readAssetsMinutes is in minutes, so 5 gives an interval of 300000 ms; each
            // timerAssets tick starts bgWorkerAssets only if it is idle.
            timerAssets.Start();
        }

        /// <summary>
        /// Handles Form FormClosed() events.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // A closing heartbeat; any failure is swallowed so it cannot stop the rest of the
                // close work.
                if (agentStatus != null)
                {
                    agentStatus.HeartBeat(false, "Player Closed", 0);
                }
            }
            catch
            {
                // ignore
            }

            try
            {
                // Skipped when load ended early, so a half-built channel list does not replace the
                // saved file.
                if (!quickExit)
                {
                    // Save state prefs of channels
                    string json = JsonConvert.SerializeObject(Globals.dictChannels.Values.ToArray(), Formatting.Indented);
                    // Important: DO NOT TOUCH THESE NEXT LINE. I KNOW IT LOOKS WEIRD, AND THERE IS NO WAY TO MAKE ME.
                    json = json.Replace("{}", "null");
                    // Each Channel becomes an array element, the same shape FormMain_Load reads
                    // back as a List of Channel. Every literal {} in the text is written as null.
                    File.WriteAllText(Globals.channelsFile, json);

                    // HideAll is called with false for every channel, and only after all of those,
                    // with true for every channel.
                    foreach (Channel channel in Globals.dictChannels.Values)
                    {
                        channel.cg.HideAll(false);
                    }

                    foreach (Channel channel in Globals.dictChannels.Values)
                    {
                        channel.cg.HideAll(true);
                    }
                }
            }
            catch
            {
                // ignore
            }
        }// FormMain_FormClosed()

        /// <summary>
        /// Returns the MySql connection string. Takes an optional parameter you can use to modify
        /// the connection string (for asynchronous when tried through mysql proxy)
        /// </summary>
        private string ConnStr(string param = "")
        {
            // Used for AgentStatus. Globals.MySqlAdditionalParams is not added here; only param is
            // appended, after a semicolon, so passing SslMode=None ends the string with
            // ;SslMode=None.
            MySqlConnectionStringBuilder stringBuilder = new MySqlConnectionStringBuilder();
            stringBuilder.Server = Globals.MySQLServer;
            stringBuilder.UserID = Globals.MySQLUserid;
            stringBuilder.Password = Globals.MySQLPassword;
            stringBuilder.Port = (uint)Globals.MySQLPort;
            stringBuilder.Database = Globals.DatabaseName;
            // Both timeouts are 30 seconds here, while the DBInit style strings use 30 for
            // connecting and 60 for commands.
            stringBuilder.ConnectionTimeout = 30;
            stringBuilder.DefaultCommandTimeout = 30;
            stringBuilder.CharacterSet = "utf8mb4";
            string connStr = stringBuilder.ToString();
            if (param.Length > 0)
            {
                connStr = connStr + ";" + param;
            }
            return connStr;
        }

        /// <summary>
        /// Sets the on air boolean for the channel.
        /// </summary>
        public void SetOnAir(string channel, bool onAir)
        {
            // Matches on Cells[1], which holds the full group:name key, not the bare channel name.
            // The first matching row is set and the loop stops; with no match the grid is left
            // unchanged.
            for (int i = 0; i < gridChannels.Rows.Count; i++)
            {
                if (gridChannels.Rows[i].Cells[1].Value.ToString() == channel)
                {
                    gridChannels.Rows[i].Cells[3].Value = onAir;
                    break;
                }
            }
        }

        #region Trigger table
        /// <summary>
        /// Handle updating trigger table.
        /// </summary>
        private void UpdateTriggers()
        {
            // file not exist: create a file
            if (File.Exists(Globals.triggersFile))
            {
                // An existing file replaces Globals.triggers; unreadable JSON is logged and the
                // current Globals.triggers is kept as it is.
                try
                {
                    Globals.triggers = JsonConvert.DeserializeObject<Trigger>(File.ReadAllText(Globals.triggersFile));
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.Error, "UpdateTriggers():" + ex.Message);
                }
            }
            else
            {
                try
                {
                    // Without a file, the current Globals.triggers values are written out, so a
                    // file exists to edit on the next run.
                    File.WriteAllText(Globals.triggersFile, JsonConvert.SerializeObject(Globals.triggers, Formatting.Indented));
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.Error, "UpdateTriggers():" + ex.Message);
                }
            }

            // create regular expressions for the on and off
            if (Globals.triggers.assetOn.Contains("#") && Globals.triggers.assetOn.Contains("%"))
            {
                // A command with both placeholders has a recon key. assetReconKeyIsFirst records
                // whether % appears before #, which tells which of the two capture groups came
                // from %.
                Globals.triggers.assetHasReconKey = true;
                Globals.triggers.assetReconKeyIsFirst = (Globals.triggers.assetOn.IndexOf('%') < Globals.triggers.assetOn.IndexOf('#'));

                // Regex.Escape escapes spaces and # but not %, so # is unescaped and both
                // placeholders become (.+). ON # % becomes ON\ \#\ %, then ON\ #\ %, then ON\
                // (.+)\ (.+), with assetReconKeyIsFirst false.
                string temp = Regex.Escape(Globals.triggers.assetOn).Replace(@"\#", "#").Replace(@"#", "(.+)");
                Globals.triggers.assetOnRegex = temp.Replace(@"%", "(.+)");
            }
            else if (Globals.triggers.assetOn.Contains("#"))
            {
                Globals.triggers.assetHasReconKey = false;

                // Same conversion with only #: SHOW # becomes SHOW\ \#, then SHOW\ #, then SHOW\
                // (.+), a pattern with one capture group.
                string temp = Regex.Escape(Globals.triggers.assetOn);
                temp = temp.Replace(@"\#", "#");
                Globals.triggers.assetOnRegex = temp.Replace(@"#", "(.+)");
            }
            else
            {
                // An on command without # gets an empty pattern string.
                Globals.triggers.assetOnRegex = string.Empty;
            }

            if (Globals.triggers.assetOff.Contains("#"))
            {
                // The off command gets the same # conversion; % has no special meaning here.
                string temp = Regex.Escape(Globals.triggers.assetOff);
                temp = temp.Replace(@"\#", "#");
                Globals.triggers.assetOffRegex = temp.Replace(@"#", "(.+)");
            }
            else
            {
                Globals.triggers.assetOffRegex = string.Empty;
            }
        }
        #endregion Trigger table

        #region DB Stuff
        /// <summary>
        /// Initialize the main program database class connection.
        /// </summary>
        private void DBInit()
        {
            // By default, we connect to the database in the database table
            string configConnStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4", Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);
            // Extra parameters follow a semicolon, added only when missing, so SslMode=None and
            // ;SslMode=None both end the string with ;SslMode=None.
            if (Globals.MySqlAdditionalParams.Length > 0)
            {
                if (!Globals.MySqlAdditionalParams.StartsWith(";")) configConnStr += ";";
                configConnStr += Globals.MySqlAdditionalParams;
            }
            try
            {
                // The driver parses the string when the connection is created; if it throws, the
                // error is logged and dbConn and dbCommand are left as they were.
                dbConn = new MySqlConnection(configConnStr);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.Connection = dbConn;
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBInit(): " + ex.Message);
            }
        }

        /// <summary>
        /// Open or return a database connection.
        /// </summary>
        private bool DBConnect()
        {
            try
            {
                // Opens only a closed connection and reuses an open one; returns false after
                // logging when the open throws.
                if (dbConn.State == ConnectionState.Closed)
                {
                    dbConn.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBConnect(): " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close the database connection.
        /// </summary>
        public bool DBDisconnect()
        {
            try
            {
                // Close errors are logged and reported as false; the callers in this form ignore
                // the result.
                dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBDisconnect(): " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initialize the main program database assets class connection.
        /// </summary>
        private void DBInitAssets()
        {
            // Same string as in DBInit, built separately so GetAssets has its own connection. No
            // command is bound here; GetAssets binds each command to dbConnAssets when it creates
            // it.
            string assetsConnStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4", Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);
            if (Globals.MySqlAdditionalParams.Length > 0)
            {
                if (!Globals.MySqlAdditionalParams.StartsWith(";")) assetsConnStr += ";";
                assetsConnStr += Globals.MySqlAdditionalParams;
            }
            try
            {
                dbConnAssets = new MySqlConnection(assetsConnStr);
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBInitAssets(): " + ex.Message);
            }
        }

        /// <summary>
        /// Open or return a database connection.
        /// </summary>
        private bool DBConnectAssets()
        {
            try
            {
                // Same open-or-reuse rule as DBConnect, for the asset connection.
                if (dbConnAssets.State == ConnectionState.Closed)
                {
                    dbConnAssets.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBConnectAssets(): " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close the database connection.
        /// </summary>
        public bool DBDisconnectAssets()
        {
            try
            {
                // Closed at the end of each GetAssets call; the next call reopens it.
                dbConnAssets.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBDisconnectAssets(): " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initialize the main program database programs class connection.
        /// </summary>
        private void DBInitPrograms()
        {
            // Same string again; dbCommandPrograms is bound here, while GetPrograms creates its
            // other commands directly on dbConnPrograms.
            string programsConnStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4", Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);
            if (Globals.MySqlAdditionalParams.Length > 0)
            {
                if (!Globals.MySqlAdditionalParams.StartsWith(";")) programsConnStr += ";";
                programsConnStr += Globals.MySqlAdditionalParams;
            }
            try
            {
                dbConnPrograms = new MySqlConnection(programsConnStr);
                dbCommandPrograms.CommandType = CommandType.Text;
                dbCommandPrograms.Connection = dbConnPrograms;
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBInitPrograms(): " + ex.Message);
            }
        }

        /// <summary>
        /// Open or return a database connection.
        /// </summary>
        private bool DBConnectPrograms()
        {
            try
            {
                // Same open-or-reuse rule as DBConnect, for the program connection.
                if (dbConnPrograms.State == ConnectionState.Closed)
                {
                    dbConnPrograms.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBConnectPrograms(): " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close the database connection.
        /// </summary>
        public bool DBDisconnectPrograms()
        {
            try
            {
                // Closed at the end of each GetPrograms call; the next call reopens it.
                dbConnPrograms.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "DBDisconnectPrograms(): " + ex.Message);
                return false;
            }
            return true;
        }
        #endregion DB Stuff

        /// <summary>
        /// Handle Loading RunWorker DoWork() events.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only stores results in fields;
            // bgWorkerLoading_RunWorkerCompleted updates the label on the UI thread.
            this.upToDate = CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);
            if (!this.upToDate)
            {
                this.currentVersion = CheckForUpdates.GetCurrentVersion(Application.ProductName);
            }
        }
        /// <summary>
        /// A null title or body leaves the balloon's previous text in place; the balloon is asked
        /// to show for 10000 ms.
        /// </summary>
        private void showBalloon(string title, string body)
        {
            if (title != null)
            {
                notifyIcon.BalloonTipTitle = title;
            }
            if (body != null)
            {
                notifyIcon.BalloonTipText = body;
            }
            notifyIcon.ShowBalloonTip(10000);
        }
        /// <summary>
        /// Handle Loading RunWorker RunWorkerCompleted() events.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // IsLink starts false, so a click on the label does nothing unless the check found a
            // newer version with a known current version.
            this.toolStripStatusLabelCheckForUpdates.IsLink = false;
            if (!this.upToDate)
            {
                // An empty currentVersion means the update service has no entry for the product.
                if (this.currentVersion.Length == 0)
                {
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    this.toolStripStatusLabelCheckForUpdates.IsLink = true;
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is up-to-date", Application.ProductName);
            }

            // I don't know why we have to do it here -- rather than initializeComponent() -- but
            // this is the only place it works.
            if (Globals.useSystemTray == true)
            {
                // Runs after loading has finished and the update check returned, leaving only the
                // tray icon and a balloon saying the player is hidden.
                this.Hide();
                this.notifyIcon.Visible = true;
                showBalloon(Application.ProductName, "Hidden in System Tray");
            }
        }

        /// <summary>
        /// Handle Daily timer tick events.
        /// </summary>
        private void timerDaily_Tick(object sender, EventArgs e)
        {
            // The designer interval of 86400000 ms fires this once per 24 hours of uptime. It
            // starts bgWorkerDaily, which flushes old logs and repeats the update check in the
            // background, and also runs the same check on the UI thread here; both set the same
            // label.
            bgWorkerDaily.RunWorkerAsync();

            this.toolStripStatusLabelCheckForUpdates.IsLink = false;
            if (CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion) == false)
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    this.toolStripStatusLabelCheckForUpdates.IsLink = true;
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is up-to-date", Application.ProductName);
            }
        }

        #region Menu Stuff
        /// <summary>
        /// Handle Exit menu item events.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close goes through FormMain_FormClosing, so with the tray setting on this hides the
            // window instead of exiting.
            this.Close();
        }

        /// <summary>
        /// Handle Help > Log Today menu item events.
        /// </summary>
        private void readTodaysLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        /// <summary>
        /// Handle Help > Log Directory menu item events.
        /// </summary>
        private void openLogsDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CreateDirectory makes sure the common application data folder exists and returns it;
            // Explorer opens the logs folder inside that folder's parent, beside it.
            Process.Start("explorer.exe", Path.Combine(Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName, "logs"));
        }

        /// <summary>
        /// Handle Help > Report a Bug menu item events.
        /// </summary>
        private void reportABugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.StartProcessSupport();
        }
        #endregion Menu Stuff

        /// <summary>
        /// Get the timezone difference for the given timezone.
        /// </summary>
        public static int TimeZoneDiff(String timeZone)
        {
            // Returns how many minutes the given zone is ahead of this computer's zone at the
            // current instant. An empty id, an unknown id, or a null timeZone whose Length throws
            // all give 0.
            int tzDiff = 0;
            try
            {
                if (timeZone.Length > 0)
                {
                    TimeZoneInfo target = TimeZoneInfo.Local;
                    TimeZoneInfo source = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
                    var now = DateTimeOffset.UtcNow;
                    var diff = target.GetUtcOffset(now);
                    // Both offsets are taken at the same UTC instant, so daylight saving rules of
                    // both zones apply. A computer at UTC-5 and a zone at UTC+1 give 60 - (-300) =
                    // 360 minutes.
                    tzDiff = (int)(source.GetUtcOffset(now) - diff).TotalMinutes;
                }
            }
            catch
            {
                tzDiff = 0;
            }
            return tzDiff;
        }

        /// <summary>
        /// Handle TimeCode tick events.
        /// </summary>
        private void timerTimecode_Tick(object sender, EventArgs e)
        {
            // The timer fires every 50 ms; everything below runs only on the first tick of each
            // new wall-clock second.
            DateTime tickTime = DateTime.Now;

            // timecode this time instant (rounded to a second) is the same as last time
            if (tickTime.ToString("HH:mm:ss") == now.ToString("HH:mm:ss"))
            {
                return;
            }
            // now is set before any work, so every channel in this tick uses the same base time.
            now = tickTime;

            // loop thru & update the grid's timecode values ---------------
            for (int i = 0; i < gridChannels.Rows.Count; i++)
            {
                // Cells[1] holds the channel key. The offset is the stored timeAdjust plus the
                // zone difference, so -90 and 360 give 270 minutes and a computer clock of
                // 10:00:00 shows 14:30:00.
                string channelName = (string)gridChannels.Rows[i].Cells[1].Value;
                int timeAdjust = 0;
                if (Globals.dictChannels.ContainsKey(channelName))
                {
                    timeAdjust = Globals.dictChannels[channelName].timeAdjust + TimeZoneDiff(Globals.dictChannels[channelName].timeZone);
                }
                gridChannels.Rows[i].Cells[0].Value = now.AddMinutes(timeAdjust).ToString("HH:mm:ss");
            }
            // If segment support is enabled, use it to control whether or not the channel is on-air  -----------------
            if (Globals.segmentSupport)
            {
                // If first tick of application, check to see if there is a segment happening right now
                if (justLaunched)
                {
                    // On the first tick each channel's state is set from its earliest loaded
                    // segment: inside the window it goes on air, outside it goes off air if it was
                    // on.
                    foreach (KeyValuePair<string, Channel> keyValuePair in Globals.dictChannels)
                    {
                        if (!Globals.segments.ContainsKey(keyValuePair.Key) || Globals.segments[keyValuePair.Key].Count == 0)
                            continue;   // Skip channels that don't have a segment
                        int seg_timeAdjust = keyValuePair.Value.timeAdjust + TimeZoneDiff(keyValuePair.Value.timeZone);
                        DateTime channelNow = now.AddMinutes(seg_timeAdjust);
                        // Milliseconds are dropped on both sides so the comparison works in whole
                        // seconds.
                        DateTime checkTime = new DateTime(channelNow.Year, channelNow.Month, channelNow.Day, channelNow.Hour, channelNow.Minute, channelNow.Second);  // Remove milliseconds for comparison

                        // Only the earliest loaded segment is checked; GetAssets loads segments
                        // ending at or after the channel time, ordered by start.
                        Segment currSegment = Globals.segments[keyValuePair.Key][0];
                        DateTime segmentStart = new DateTime(currSegment.start.Year, currSegment.start.Month, currSegment.start.Day, currSegment.start.Hour, currSegment.start.Minute, currSegment.start.Second);
                        DateTime segmentEnd = new DateTime(currSegment.end.Year, currSegment.end.Month, currSegment.end.Day, currSegment.end.Hour, currSegment.end.Minute, currSegment.end.Second);

                        // segmentDiff narrows both ends of the window. A 10:00:00 to 10:30:00
                        // segment with segmentDiff 5 counts from 10:00:05 up to, but not
                        // including, 10:29:55.
                        if (checkTime >= segmentStart.AddSeconds(Globals.segmentDiff) && checkTime < segmentEnd.AddSeconds(-Globals.segmentDiff))
                        {
                            // Now check how short the segment is. If it is less than a minute, then it is leader or trailer, and therefore not a valid segment
                            TimeSpan duration = currSegment.end - currSegment.start;
                            if ((int)duration.TotalSeconds > 60)
                            {
                                // If channel is already on air, no need to run the down below
                                if (keyValuePair.Value.onair)
                                    continue;
                                // Otherwise, set it to on air
                                Globals.dictChannels[keyValuePair.Key].onair = true;
                                // Rows were added by iterating Globals.dictChannels in
                                // FormMain_Load, so counting entries up to this key gives the row
                                // index as long as the dictionary has not changed since.
                                int gridIndex = 0;
                                foreach (KeyValuePair<string, Channel> rowPair in Globals.dictChannels)
                                {
                                    if (rowPair.Key == keyValuePair.Key)
                                        gridChannels.Rows[gridIndex].Cells[3].Value = true;
                                    gridIndex++;
                                }

                                ErrorLog.Log("Channel taken on-air");
                                continue;
                            }
                        }
                        // Here, we check to see if the channel is on-air and should be turned off
                        if (keyValuePair.Value.onair)
                        {
                            // Reached when the channel is on air but outside its window, or inside
                            // a window of 60 seconds or less. Everything shown is hidden and the
                            // bug and snipe taken flags are cleared, so they can show again once
                            // the channel returns on air.
                            Globals.dictChannels[keyValuePair.Key].onair = false;
                            Globals.dictChannels[keyValuePair.Key].cg.HideAll(false);
                            // Kill all bugs and snipes
                            foreach (ScheduledAsset scheduledAsset in Globals.bugs[keyValuePair.Key])
                            {
                                scheduledAsset.taken = false;
                            }
                            foreach (ScheduledAsset scheduledAsset in Globals.snipes[keyValuePair.Key])
                            {
                                scheduledAsset.taken = false;
                            }
                            int gridIndex = 0;
                            foreach (KeyValuePair<string, Channel> rowPair in Globals.dictChannels)
                            {
                                if (rowPair.Key == keyValuePair.Key)
                                    gridChannels.Rows[gridIndex].Cells[3].Value = false;
                                gridIndex++;
                            }

                            ErrorLog.Log("Channel taken off-air");
                        }
                    }
                    // Cleared after one pass, so from the next tick only exact start and end
                    // seconds change state.
                    justLaunched = false;
                }
                // Not first tick, so only compare to the second
                else
                {
                    foreach (KeyValuePair<string, Channel> keyValuePair in Globals.dictChannels)
                    {
                        if (!Globals.segments.ContainsKey(keyValuePair.Key) || Globals.segments[keyValuePair.Key].Count == 0)
                            continue;   // Skip channels that don't have a segment
                        // Later ticks walk the channel's segments in start order and act only when
                        // the channel time, to the second, equals a segment's start plus
                        // segmentDiff or its end minus segmentDiff.
                        int seg_timeAdjust = keyValuePair.Value.timeAdjust + TimeZoneDiff(keyValuePair.Value.timeZone);
                        DateTime channelNow = now.AddMinutes(seg_timeAdjust);

                        foreach (Segment segment in Globals.segments[keyValuePair.Key])
                        {
                            // Check segment type by duration
                            TimeSpan duration = segment.end - segment.start;
                            // Segments under 60 seconds never change on-air state on these ticks.
                            if (duration.TotalSeconds < 60)
                                continue;
                            // Then check for the start time
                            DateTime checkTime = segment.start.AddSeconds(Globals.segmentDiff);     // Prevents program from taking channel off air to instantly put it back on-air
                            // The sortable s format compares date and time to the whole second. A
                            // segment starting 10:00:00 with segmentDiff 5 turns the channel on at
                            // the tick that shows 10:00:05 for it.
                            if (checkTime.ToString("s") == channelNow.ToString("s"))
                            {
                                // Turn it on-air if it is not already
                                if (keyValuePair.Value.onair)
                                    break;

                                Globals.dictChannels[keyValuePair.Key].onair = true;
                                int gridIndex = 0;
                                foreach (KeyValuePair<string, Channel> rowPair in Globals.dictChannels)
                                {
                                    if (rowPair.Key == keyValuePair.Key)
                                        gridChannels.Rows[gridIndex].Cells[3].Value = true;
                                    gridIndex++;
                                }
                                ErrorLog.Log("Channel taken on-air");
                                break;
                            }
                            // Now check for the end time
                            checkTime = segment.end.AddSeconds(-Globals.segmentDiff);   // Prevents program from leaving the current segment
                            // With an end of 10:30:00 and segmentDiff 5, the channel goes off air
                            // at the tick showing 10:29:55.
                            if (checkTime.ToString("s") == channelNow.ToString("s"))
                            {
                                // If it is not on air, no need to turn it off
                                if (!keyValuePair.Value.onair)
                                    break;

                                // Same cleanup as on the first tick and on a grid double click:
                                // hide everything, clear the taken flags and untick the grid cell.
                                Globals.dictChannels[keyValuePair.Key].onair = false;
                                Globals.dictChannels[keyValuePair.Key].cg.HideAll(false);
                                // Kill all bugs and snipes
                                foreach (ScheduledAsset scheduledAsset in Globals.bugs[keyValuePair.Key])
                                {
                                    scheduledAsset.taken = false;
                                }
                                foreach (ScheduledAsset scheduledAsset in Globals.snipes[keyValuePair.Key])
                                {
                                    scheduledAsset.taken = false;
                                }
                                int gridIndex = 0;
                                foreach (KeyValuePair<string, Channel> rowPair in Globals.dictChannels)
                                {
                                    if (rowPair.Key == keyValuePair.Key)
                                        gridChannels.Rows[gridIndex].Cells[3].Value = false;
                                    gridIndex++;
                                }
                                ErrorLog.Log("Channel taken off-air");
                                break;
                            }
                            // If we are past the last segment, we need do to nothing
                            if (segment.start.AddSeconds(Globals.segmentDiff) > channelNow)
                                break;
                        }
                    }
                }
            }
            // ------------------------------------------
            // LOCAL SCHEDULER: Look for events to happen at time change
            // ------------------------------------------

            // Get updated program data every 30 minutes based on the time
            if (now.Second == 0)
            {
                // At second 0 of minutes :00 and :30, UpdatePrograms publishes whatever tempShows
                // holds. This is how the look-ahead read started at :29:07 or :59:07 becomes live,
                // since that worker has no completion handler.
                if (now.Minute % 30 == 0)
                {
                    UpdatePrograms();
                }
                else
                {
                    // On other minutes, shows that already ended in the channel's time are dropped
                    // from the front of each list, which is ordered by start. A key missing from
                    // dictChannels throws and is logged for that channel only.
                    foreach (KeyValuePair<string, List<Show>> keyValuePair in Globals.channelShows)
                    {
                        try
                        {
                            int timeAdjust = Globals.dictChannels[keyValuePair.Key].timeAdjust + TimeZoneDiff(Globals.dictChannels[keyValuePair.Key].timeZone); //Issue 240
                                                                                                                                                                // If the scheduled asset ends before now, remove it
                            while (keyValuePair.Value.Count > 0 && (keyValuePair.Value[0].end < now.AddMinutes(timeAdjust)))
                            {
                                keyValuePair.Value.RemoveAt(0);
                            }
                        }
                        catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "timerTimecode_Tick(): " + ex.Message); }
                    }
                }
            }

            // Update Countdowns based on the time
            foreach (Channel channel in Globals.dictChannels.Values)
            {
                // cg is checked for null here. At second 0 UpdateBugs runs; on every other second
                // UpdateCountdowns runs.
                if (channel.cg != null)
                {
                    if (now.Second == 0)
                        channel.cg.UpdateBugs();
                    else
                        channel.cg.UpdateCountdowns();
                }
            }


            // See if there is an asset that needs to start
            // NOTE: only check on the 7th second to give time for sub timers to update.
            if ((now.Second == 7) && (now.Minute % 30 == 29) && !bgWorkerGetProgramSchedule.IsBusy && !bgWorkerGetProgramScheduleNow.IsBusy)
                bgWorkerGetProgramSchedule.RunWorkerAsync();

            // For each channel vs. active clips:
            // 1. Show/Hide bugs and snipes
            // 2. Hide simple clips after their duration has passed
            // 3. Nothing to do for complex clips (they self-hide when done).
            try
            {
                // Bugs and snipes are handled only for channels on air, each against the channel's
                // adjusted time; one try covers all channels, so an error skips the rest for this
                // second.
                foreach (KeyValuePair<string, Channel> keyValuePair in Globals.dictChannels)
                {
                    if (keyValuePair.Value.onair)
                    {
                        int timeAdjust = keyValuePair.Value.timeAdjust;     //Issue 240
                        timeAdjust += TimeZoneDiff(keyValuePair.Value.timeZone);
                        DateTime channelNow = now.AddMinutes(timeAdjust);

                        // check bugs
                        if (Globals.bugs.ContainsKey(keyValuePair.Key))
                        {
                            foreach (ScheduledAsset scheduledAsset in Globals.bugs[keyValuePair.Key])
                            {
                                Asset asset;
                                // A scheduled bug whose asset name is not in the channel's current
                                // asset list is passed over.
                                if (Globals.assets.ContainsKey(keyValuePair.Key) && Globals.assets[keyValuePair.Key].TryGetValue(scheduledAsset.asset, out asset))
                                {
                                    // A bug is shown once when channel time enters [start, end);
                                    // taken stops it being shown again each second. Outside that
                                    // window HideBug is called for as long as taken stays set.
                                    if (channelNow >= scheduledAsset.start && channelNow < scheduledAsset.end)
                                    {
                                        if (!scheduledAsset.taken)
                                        {
                                            keyValuePair.Value.cg.ShowBug(asset, false, null, scheduledAsset.reconkey);
                                            scheduledAsset.taken = true;
                                        }
                                    }
                                    else if (scheduledAsset.taken)
                                    {
                                        keyValuePair.Value.cg.HideBug(asset, false);
                                    }
                                }
                            }
                        }
                        // check snipes
                        if (Globals.snipes.ContainsKey(keyValuePair.Key))
                        {
                            foreach (ScheduledAsset scheduledAsset in Globals.snipes[keyValuePair.Key])
                            {
                                // Only minute and second are compared with the schedule start, so
                                // a snipe starting at 14:05:30 fires at the first tick showing
                                // xx:05:30 while taken is false. taken is set before the asset
                                // lookup, so an unknown asset name is not retried.
                                if (scheduledAsset.taken == false && channelNow.Minute == scheduledAsset.start.Minute && channelNow.Second == scheduledAsset.start.Second)
                                {
                                    scheduledAsset.taken = true;
                                    Asset asset;
                                    if (Globals.assets.ContainsKey(keyValuePair.Key) && Globals.assets[keyValuePair.Key].TryGetValue(scheduledAsset.asset, out asset))
                                    {
                                        keyValuePair.Value.cg.ShowSnipe(asset, false, null, scheduledAsset.reconkey);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "timerTimecode_Tick(): " + ex.Message); }
        }

        /// <summary>
        /// Handle Daily RunWorker DoWork() events.
        /// </summary>
        private void bgWorkerDaily_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each day, clean up old log files (30 days)
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));

            // Same check as bgWorkerLoading_DoWork, stored for bgWorkerDaily_RunWorkerCompleted to
            // show on the UI thread.
            this.upToDate = CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);

            if (!this.upToDate)
            {
                this.currentVersion = CheckForUpdates.GetCurrentVersion(Application.ProductName);
            }
        }

        /// <summary>
        /// Handle Daily RunWorker RunWorkerCompleted() events.
        /// </summary>
        private void bgWorkerDaily_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same label rules as after the loading check: a link only when a newer version with a
            // known version string exists.
            this.toolStripStatusLabelCheckForUpdates.IsLink = false;
            if (!this.upToDate)
            {
                if (this.currentVersion.Length == 0)
                {
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    this.toolStripStatusLabelCheckForUpdates.IsLink = true;
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is up-to-date", Application.ProductName);
            }
        }

        /// <summary>
        /// Handle Use System Tray menu item events.
        /// </summary>
        private void useSystemTrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //If the checked state has changed, take action accordingly.
            if (!ignoreEvents)
            {
                // CheckOnClick has already flipped Checked; the new value becomes the tray setting
                // and decides whether the next close hides the window or exits.
                Globals.useSystemTray = useSystemTrayToolStripMenuItem.Checked;
                shutdown = !Globals.useSystemTray;
            }// if(!ignoreEvents)
        }// useSystemTrayToolStripMenuItem_Click()

        /// <summary>
        /// Handle System Tray mouse click events.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only the right button opens the tray menu, at the cursor position; a double
                // click is handled separately.
                trayMenu.Show(Control.MousePosition);
            }// if(e.Button == MouseButtons.Right)
        }// notifyIcon_MouseClick()

        /// <summary>
        /// Handle Player System Menu mouse double click events.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Brings the window back from the tray; the tray icon is hidden while the window is
            // shown.
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIcon.Visible = false;
        }// notifyIcon_MouseDoubleClick()

        /// <summary>
        /// Handle FormClosing() event.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With shutdown false the close is cancelled and the window hides to the tray, so
            // FormMain_FormClosed does not run and nothing is saved.
            if (!shutdown)
            {
                e.Cancel = true;
                this.Hide();
                notifyIcon.Visible = true;
            }// if(!shutdown)
        }// FormMain_FormClosing()

        #region System Menu Code
        /// <summary>
        /// Handle Player System Menu Item mouse click events.
        /// </summary>
        private void mnuBrandingPlayer_Click(object sender, EventArgs e)
        {
            // Same restore steps as a double click on the tray icon.
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIcon.Visible = false;
        }// mnuBrandingPlayer_Click()

        /// <summary>
        /// Handle Shutdown system menu item events.
        /// </summary>
        private void mnuShutdown_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter in this box keeps the program running.
            if (MessageBox.Show(this, "Are you sure you want to shutdown Chameleon Branding Player?",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == System.Windows.Forms.DialogResult.No)
                return;

            // Set to shutdown mode to allow the application to exit.
            this.shutdown = true;
            // shutdown is set first so FormMain_Closing lets the close go through, and the close
            // runs FormMain_FormClosed as File > Exit does.
            this.Close();
        }

        /// <summary>
        /// Handle Release Notes system menu item events.
        /// </summary>
        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(CheckForUpdates.GetReleaseNotesURL("Branding Player"));
        }
        #endregion System Menu Code

        #region Background Keep Asset Data Fresh Stuff
        /// <summary>
        /// Gets the asset data from the database for all the channels.
        /// </summary>
        private void bgWorkerAssets_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only fills the temp dictionaries; publishing waits for
            // bgWorkerAssets_RunWorkerCompleted on the UI thread.
            GetAssets();
        }

        /// <summary>
        /// Update the global asset list with the new assets found.
        /// </summary>
        private void UpdateAssets()
        {
            // References are swapped rather than copied, so the UI thread sees each new set whole.
            // GetAssets allocates fresh temp dictionaries before its next fill, except
            // tempChannelTags, which it clears.
            Globals.assets = tempAssets;
            Globals.bugs = tempBugs;
            Globals.snipes = tempSnipes;

            Globals.segments = tempSegments;

            try
            {
                foreach (KeyValuePair<string, Dictionary<string, DynamicTag>> keyValuePair in tempChannelTags)
                {
                    // Each channel's tags become the inner dictionary read for it. A channel with
                    // no tag rows keeps its previous tags, and a key missing from dictChannels
                    // ends the loop without logging.
                    Globals.dictChannels[keyValuePair.Key].tags = keyValuePair.Value;
                }
            }
            catch
            {
                // ignore
            }
        }
        /// <summary>
        /// Handle when the background assets worker is done.
        /// </summary>
        private void bgWorkerAssets_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateAssets();

            // An open assets window is refreshed from the data just published.
            if (Globals.formAssetsShowing)
            {
                Globals.formAssets.UpdateGrid();
            }
        }

        /// <summary>
        /// Handles when the user wants to refresh the assets.
        /// </summary>
        private void refreshAssetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A manual refresh does nothing while an asset read is already running.
            if (!bgWorkerAssets.IsBusy)
                bgWorkerAssets.RunWorkerAsync();
        }
        #endregion Background Keep Asset Data Fresh Stuff


        /// <summary>
        /// Open the download page when update is available
        /// </summary>
        private void toolStripStatusLabelCheckForUpdates_Click(object sender, EventArgs e)
        {
            // The label is a link only after a check found a newer version with a known version
            // string.
            if (toolStripStatusLabelCheckForUpdates.IsLink)
            {
                Process.Start(CheckForUpdates.GetInstallerURL(Application.ProductName));
            }
        }

        /// <summary>
        /// Handle Contact menu item events.
        /// </summary>
        private void contactSelveTraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.StartProcessContactUs();
        }

        /// <summary>
        /// Handles when the user want to refresh the program schedule.
        /// </summary>
        private void refreshProgramScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both schedule workers call GetPrograms, which shares the program command fields,
            // the programs connection and the temp dictionaries. Only one may run at a time.
            if (!bgWorkerGetProgramScheduleNow.IsBusy && !bgWorkerGetProgramSchedule.IsBusy)
                bgWorkerGetProgramScheduleNow.RunWorkerAsync();
        }

        /// <summary>
        /// Gets the program data from the database for all the channels.
        /// </summary>
        private void bgWorkerGetProgramSchedule_DoWork(object sender, DoWorkEventArgs e)
        {
            // look ahead one minute
            GetPrograms(1);
        }

        /// <summary>
        /// Gets the program data from the database for all the channels.
        /// </summary>
        private void bgWorkerGetProgramScheduleNow_DoWork(object sender, DoWorkEventArgs e)
        {
            // start from the current time
            GetPrograms(0);
        }

        /// <summary>
        /// Handle when the background program schedule worker is done.
        /// </summary>
        private void bgWorkerGetProgramScheduleNow_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only this worker publishes on completion; the look-ahead worker's data waits for the
            // next half-hour tick in timerTimecode_Tick.
            UpdatePrograms();
        }

        /// <summary>
        /// Update the global program list with the new programs found.
        /// </summary>
        private void UpdatePrograms()
        {
            // Reference swap as in UpdateAssets; GetPrograms allocates new temp dictionaries at
            // its start, so the published ones are not refilled.
            Globals.channelShows = tempShows;
            Globals.programTags = tempProgramTags;
            Globals.episodeTags = tempEpisodeTags;

            if (Globals.formProgramScheduleShowing)
                Globals.formProgramSchedule.UpdateGrid();
        }

        /// <summary>
        /// Handles sending trigger command to selected channel.
        /// </summary>
        private void radButtonTrigger_Click(object sender, EventArgs e)
        {
            // The box is cleared only when it held text; an empty command is still passed to the
            // selected channel.
            string command = radTextBoxTrigger.Text.Trim();
            if (command.Length > 0)
                radTextBoxTrigger.Text = string.Empty;

            try
            {
                // The selected row's Cells[1] is the channel key; with no selected row the index
                // throws and the error is logged.
                string channel = gridChannels.SelectedRows[0].Cells[1].Value.ToString();

                // The two radio buttons choose between DoTrigger and DoCommand on the channel's
                // cg.
                if (radRadioButtonAutomationCommand.IsChecked)
                {
                    Globals.dictChannels[channel].cg.DoTrigger(command);
                }
                else
                {
                    Globals.dictChannels[channel].cg.DoCommand(command);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "radButtonTrigger_Click(): " + ex.Message);
            }
        }

        #region Agent Heartbeat
        /// <summary>
        /// Update branding player module's agent status
        /// </summary>
        private void timerAgentStatus_Tick(object sender, EventArgs e)
        {
            // Repeats the load-time heartbeat every 300000 ms while agentStatus exists.
            if (agentStatus != null)
                agentStatus.HeartBeat(true, "Player Active", 5);
        }// timerAgentStatus_Tick()
        #endregion Agent Heartbeat

        #region Menu Stuff Line 2
        /// <summary>
        /// Each window handler here activates the open window when its Globals showing flag is set,
        /// otherwise creates and shows a new one and stores it in Globals.
        /// </summary>
        private void brandingCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.formBrandingCommandsShowing)
            {
                Globals.formBrandingCommands.Activate();
            }
            else
            {
                Globals.formBrandingCommands = new FormBrandingCommands();
                Globals.formBrandingCommands.Show();
            }
        }

        private void triggerPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Trigger patterns are rebuilt only after the dialog is accepted, then an open
            // triggers window is refreshed.
            if (new FormTriggersPrefs().ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UpdateTriggers();
                if (Globals.formTriggersShowing)
                {
                    Globals.formTriggers.UpdateGrid();
                }
            }
        }

        private void showTriggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.formTriggersShowing)
            {
                Globals.formTriggers.Activate();
            }
            else
            {
                Globals.formTriggers = new FormTriggers();
                Globals.formTriggers.Show();
            }
        }

        private void assetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.formAssetsShowing)
            {
                Globals.formAssets.Activate();
            }
            else
            {
                Globals.formAssets = new FormAssets();
                Globals.formAssets.Show();
            }
        }

        private void programScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.formProgramScheduleShowing)
            {
                Globals.formProgramSchedule.Activate();
            }
            else
            {
                Globals.formProgramSchedule = new FormProgramSchedule();
                Globals.formProgramSchedule.Show();
            }
        }
        #endregion Menu Stuff Line 2

        /// <summary>
        /// Skips the tick when the previous asset read is still running.
        /// </summary>
        private void timerAssets_Tick(object sender, EventArgs e)
        {
            if (!bgWorkerAssets.IsBusy)
                bgWorkerAssets.RunWorkerAsync();
        }

        private void channelPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After OK, every channel's cg and auto are restarted and the channel list is saved in
            // the same format as on close.
            if (new FormChannelPrefs().ShowDialog() == DialogResult.OK)
            {
                foreach (KeyValuePair<string, Channel> keyValuePair in Globals.dictChannels)
                {
                    keyValuePair.Value.cg.Restart();
                    keyValuePair.Value.auto.Restart();
                }
                // Save state prefs of channels
                string json = JsonConvert.SerializeObject(Globals.dictChannels.Values.ToArray(), Formatting.Indented);
                // Important: DO NOT TOUCH THESE NEXT LINE. I KNOW IT LOOKS WEIRD, AND THERE IS NO WAY TO MAKE ME.
                json = json.Replace("{}", "null");
                File.WriteAllText(Globals.channelsFile, json);
            }
        }

        private void gridChannels_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The sender is the grid. The selected row's on-air checkbox is inverted and
                // stored both in Channel.onair and in the cell.
                string channel = ((RadGridView)sender).SelectedRows[0].Cells[1].Value.ToString();
                bool onair = !(bool)((RadGridView)sender).SelectedRows[0].Cells[3].Value;
                Globals.dictChannels[channel].onair = onair;
                ((RadGridView)sender).SelectedRows[0].Cells[3].Value = onair;

                if (!onair)
                {
                    // Going off air hides everything on the channel and clears the taken flags, so
                    // bugs and snipes can show again when it returns. GetAssets adds bug and snipe
                    // lists for every channel, so these lookups succeed after the first
                    // UpdateAssets.
                    Globals.dictChannels[channel].cg.HideAll(false);
                    // Kill all bugs and snipes

                    foreach (ScheduledAsset scheduledAsset in Globals.bugs[channel])
                    {
                        scheduledAsset.taken = false;
                    }
                    foreach (ScheduledAsset scheduledAsset in Globals.snipes[channel])
                    {
                        scheduledAsset.taken = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "gridChannels_DoubleClick(): " + ex.Message);
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabelCheckForUpdates.IsLink = false;
            // Runs the check on the UI thread, then shows the resulting label text in a message
            // box.
            if (CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion) == false)
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    this.toolStripStatusLabelCheckForUpdates.IsLink = true;
                    this.toolStripStatusLabelCheckForUpdates.Text = string.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                this.toolStripStatusLabelCheckForUpdates.Text = string.Format("{0} is up-to-date", Application.ProductName);
            }

            MessageBox.Show(toolStripStatusLabelCheckForUpdates.Text);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.ShowAbout();
        }

        /// <summary>
        /// Gets the program data for the channel.
        /// </summary>
        // adjust = number of minutes added to the current time before reading
        private void GetPrograms(int adjust)
        {
            // reuse the connection as long as we can while we are in a faster loop
            if (!DBConnectPrograms())
            {
                // Without a connection nothing is read; the temp data keeps its previous contents,
                // so a later UpdatePrograms publishes it again.
                return;
            }

            // Commands are created and prepared on each call with placeholder values; only
            // parameter values change per channel or id. The schedule query keeps shows whose end
            // lies between the two dates, inclusive, ordered by start.
            dbCommandProgramSchedule = new MySqlCommand("SELECT programID, episodeID, ratingID, isLive, `start`, `end` FROM program_schedule WHERE channelID=@channelID AND `end` BETWEEN @date1 AND @date2 ORDER BY `start`",
                                                  dbConnPrograms);
            dbCommandProgramSchedule.Parameters.AddWithValue("@channelID", 0);
            dbCommandProgramSchedule.Parameters.AddWithValue("@date1", string.Empty);
            dbCommandProgramSchedule.Parameters.AddWithValue("@date2", string.Empty);
            dbCommandProgramSchedule.Prepare();

            dbCommandProgram = new MySqlCommand("SELECT name, nameShort, hashtag, synopsis, firstAired, url FROM program WHERE ID=@id", dbConnPrograms);
            dbCommandProgram.Parameters.AddWithValue("@id", 0);
            dbCommandProgram.Prepare();

            dbCommandProgramTags = new MySqlCommand("SELECT * FROM program_tag WHERE programID=@id", dbConnPrograms);
            dbCommandProgramTags.Parameters.AddWithValue("@id", 0);
            dbCommandProgramTags.Prepare();

            dbCommandEpisode = new MySqlCommand("SELECT name, seasonNumber, number, synopsis, firstAired, url FROM program_episode WHERE ID=@id", dbConnPrograms);
            dbCommandEpisode.Parameters.AddWithValue("@id", 0);
            dbCommandEpisode.Prepare();

            dbCommandEpisodeTags = new MySqlCommand("SELECT * FROM program_episode_tag WHERE episodeID=@id", dbConnPrograms);
            dbCommandEpisodeTags.Parameters.AddWithValue("@id", 0);
            dbCommandEpisodeTags.Prepare();

            // preload the ratings table
            Dictionary<int, Rating> ratingDictionary = new Dictionary<int, Rating>();

            // start a new data store; the last one may be the live one that the UI thread reads
            tempShows = new Dictionary<string, List<Show>>();
            tempEpisodeTags = new Dictionary<int, Dictionary<string, DynamicTag>>();
            tempProgramTags = new Dictionary<int, Dictionary<string, DynamicTag>>();


            // read the rating table
            try
            {
                // Ratings are loaded once per call into ratingDictionary, keyed by ID; on failure
                // the error is logged and shows get no rating data.
                dbCommandPrograms.CommandText = "SELECT * FROM program_rating";
                using (MySqlDataReader readerRating = dbCommandPrograms.ExecuteReader())
                {
                    while (readerRating.Read())
                    {
                        int id = readerRating.GetInt32(readerRating.GetOrdinal("ID"));
                        Rating rating = new Rating();

                        rating.code = readerRating.GetString(readerRating.GetOrdinal("code"));
                        // disclaimer and mediaID keep their defaults when their columns are NULL.
                        if (!readerRating.IsDBNull(readerRating.GetOrdinal("disclaimer")))
                            rating.disclaimer = readerRating.GetString(readerRating.GetOrdinal("disclaimer"));
                        if (!readerRating.IsDBNull(readerRating.GetOrdinal("mediaID")))
                            rating.mediaID = readerRating.GetInt32(readerRating.GetOrdinal("mediaID"));
                        ratingDictionary.Add(id, rating);
                    }
                }
            }
            catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetPrograms(): " + ex.Message); }


            try
            {
                // One try covers all channels, so an error on one channel leaves the following
                // channels without a list.
                foreach (KeyValuePair<string, Channel> keyValuePair in Globals.dictChannels)
                {
                    // create a local program list
                    List<Show> channelPrograms = new List<Show>();
                    // add listings for the next 24 hours
                    DateTime windowStart = DateTime.Now.AddMinutes(adjust);
                    // windowStart is computer time plus adjust minutes plus the channel's offset.
                    // At 10:29:07 with adjust 1 and offset -60 it is 09:30:07, and windowEnd is
                    // 09:30:07 on the next day.
                    windowStart = windowStart.AddMinutes(keyValuePair.Value.timeAdjust + TimeZoneDiff(keyValuePair.Value.timeZone));
                    DateTime windowEnd = windowStart.AddHours(24);

                    // read programs
                    dbCommandProgramSchedule.Parameters["@channelID"].Value = keyValuePair.Value.ID;
                    dbCommandProgramSchedule.Parameters["@date1"].Value = windowStart.ToString(MYSQL_DATETIME_FORMAT);
                    dbCommandProgramSchedule.Parameters["@date2"].Value = windowEnd.ToString(MYSQL_DATETIME_FORMAT);
                    using (MySqlDataReader readerProgram = dbCommandProgramSchedule.ExecuteReader())
                    {
                        while (readerProgram.Read())
                        {
                            Show show = new Show();

                            show.programID = readerProgram.GetInt32(0);
                            if (!readerProgram.IsDBNull(1)) show.episodeID = readerProgram.GetInt32(1);
                            if (!readerProgram.IsDBNull(2)) show.ratingID = readerProgram.GetInt32(2);
                            // Rating data is copied onto the show only for a non-zero ratingID
                            // present in the table.
                            if (show.ratingID != 0 && ratingDictionary.ContainsKey(show.ratingID))
                            {
                                show.rating = ratingDictionary[show.ratingID].code;
                                show.disclaimer = ratingDictionary[show.ratingID].disclaimer;
                                show.ratingMediaID = ratingDictionary[show.ratingID].mediaID;
                            }
                            show.isLive = readerProgram.GetBoolean(3);
                            show.start = readerProgram.GetDateTime(4);
                            show.end = readerProgram.GetDateTime(5);
                            // set the duration in minutes
                            TimeSpan ts = show.end.Subtract(show.start);
                            // Duration in minutes comes from the hours and minutes parts of the
                            // span, so 19:00 to 20:30 gives 1*60+30 = 90.
                            show.duration = ts.Hours * 60 + ts.Minutes;

                            // Add it to the channel's local list
                            channelPrograms.Add(show);
                        }
                    }

                    // Every channel read reaches this line and gets a list, empty when it has no
                    // shows in the window.
                    tempShows.Add(keyValuePair.Key, channelPrograms);
                }
            }
            catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetPrograms(): " + ex.Message); }


            // read the tags each of the programs and episodes, but only once
            try
            {
                // Tags are read per distinct programID and episodeID across all channels, so a
                // program airing many times is queried once.
                foreach (List<Show> list in tempShows.Values)
                {
                    foreach (Show show in list)
                    {
                        //key=programID
                        if (!tempProgramTags.ContainsKey(show.programID))
                        {
                            // The entry is added before querying, so a program whose row is
                            // missing still counts as read and is not queried again in this call.
                            tempProgramTags.Add(show.programID, new Dictionary<string, DynamicTag>());

                            // Get the program tags from program table
                            dbCommandProgram.Parameters["@id"].Value = show.programID;

                            using (MySqlDataReader readerProgram = dbCommandProgram.ExecuteReader())
                            {
                                if (readerProgram.Read())
                                {
                                    //required fields - should never be blank
                                    string name = readerProgram.GetString(0);
                                    // shortname falls back to name when its column is NULL or
                                    // empty.
                                    string nameshort = name;

                                    tempProgramTags[show.programID].Add("name", new DynamicTag(name, "text"));

                                    if (!readerProgram.IsDBNull(1))
                                    {
                                        nameshort = readerProgram.GetString(1);
                                        if (nameshort.Length == 0) nameshort = name;
                                    }
                                    tempProgramTags[show.programID].Add("shortname", new DynamicTag(nameshort, "text"));

                                    if (!readerProgram.IsDBNull(2))
                                    {
                                        string hashtag = readerProgram.GetString(2);
                                        if (hashtag.Length > 0)
                                        {
                                            tempProgramTags[show.programID].Add("hashtag", new DynamicTag(hashtag, "text"));
                                        }
                                    }

                                    if (!readerProgram.IsDBNull(3))
                                    {
                                        string synopsis = readerProgram.GetString(3);
                                        if (synopsis.Length > 0)
                                        {
                                            tempProgramTags[show.programID].Add("synopsis", new DynamicTag(synopsis, "text"));
                                        }
                                    }

                                    if (!readerProgram.IsDBNull(4))
                                    {
                                        DateTime firstaired = readerProgram.GetDateTime(4);
                                        // firstaired is stored as text in the current culture's
                                        // short date format.
                                        tempProgramTags[show.programID].Add("firstaired", new DynamicTag(firstaired.ToShortDateString(), "text"));
                                    }

                                    if (!readerProgram.IsDBNull(5))
                                    {
                                        string url = readerProgram.GetString(5);
                                        if (url.Length > 0)
                                        {
                                            tempProgramTags[show.programID].Add("url", new DynamicTag(url, "text"));
                                        }
                                    }
                                }
                            }

                            // Next, get the program tags from program_tag table
                            dbCommandProgramTags.Parameters["@id"].Value = show.programID;

                            using (MySqlDataReader readerTag = dbCommandProgramTags.ExecuteReader())
                            {
                                while (readerTag.Read())
                                {
                                    // Tag keys are lowercased. A logo keeps its value, media gets
                                    // an empty value and relies on mediaID, and any other type is
                                    // stored as text. A key repeated for one program throws on
                                    // Add, which the catch logs, ending the tag pass.
                                    string key = readerTag.GetString(readerTag.GetOrdinal("key")).ToLower();
                                    string value = string.Empty;
                                    string type = readerTag.GetString(readerTag.GetOrdinal("type"));
                                    if (type == "logo")
                                    {
                                        value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                    }
                                    else if (type == "media")
                                    {
                                        // nothing to do here
                                    }
                                    else
                                    {
                                        type = "text";
                                        value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                    }

                                    int mediaID = 0;
                                    if (!readerTag.IsDBNull(readerTag.GetOrdinal("mediaID")))
                                    {
                                        mediaID = readerTag.GetInt32(readerTag.GetOrdinal("mediaID"));
                                    }

                                    tempProgramTags[show.programID].Add(key, new DynamicTag(value, type, mediaID));
                                }
                            }
                        }   // END FOR PROGRAM TAGS

                        // key=episodeID
                        if (show.episodeID != 0 && !tempEpisodeTags.ContainsKey(show.episodeID))
                        {
                            // Episode tags follow the same pattern; an episodeID of 0 is treated
                            // as no episode and skipped.
                            tempEpisodeTags.Add(show.episodeID, new Dictionary<string, DynamicTag>());

                            // Get the episode tags from program_episode table
                            dbCommandEpisode.Parameters["@id"].Value = show.episodeID;

                            using (MySqlDataReader readerProgramEpisode = dbCommandEpisode.ExecuteReader())
                            {
                                if (readerProgramEpisode.Read())
                                {
                                    //required fields - should never be blank
                                    string name = readerProgramEpisode.GetString(0);

                                    tempEpisodeTags[show.episodeID].Add("name", new DynamicTag(name, "text"));

                                    if (!readerProgramEpisode.IsDBNull(1))
                                    {
                                        int season = readerProgramEpisode.GetInt32(1);
                                        // season and number are stored as text tags.
                                        tempEpisodeTags[show.episodeID].Add("season", new DynamicTag(season.ToString(), "text"));
                                    }

                                    if (!readerProgramEpisode.IsDBNull(2))
                                    {
                                        int number = readerProgramEpisode.GetInt32(2);
                                        tempEpisodeTags[show.episodeID].Add("number", new DynamicTag(number.ToString(), "text"));
                                    }

                                    if (!readerProgramEpisode.IsDBNull(3))
                                    {
                                        string synopsis = readerProgramEpisode.GetString(3);
                                        if (synopsis.Length > 0)
                                        {
                                            tempEpisodeTags[show.episodeID].Add("synopsis", new DynamicTag(synopsis, "text"));
                                        }
                                    }

                                    if (!readerProgramEpisode.IsDBNull(4))
                                    {
                                        DateTime firstaired = readerProgramEpisode.GetDateTime(4);
                                        tempEpisodeTags[show.episodeID].Add("firstaired", new DynamicTag(firstaired.ToShortDateString(), "text"));
                                    }

                                    if (!readerProgramEpisode.IsDBNull(5))
                                    {
                                        string url = readerProgramEpisode.GetString(5);
                                        if (url.Length > 0)
                                        {
                                            tempEpisodeTags[show.episodeID].Add("url", new DynamicTag(url, "text"));
                                        }
                                    }
                                }
                            }

                            // Next, get the program episode tags from program_episode_tag table
                            dbCommandEpisodeTags.Parameters["@id"].Value = show.episodeID;

                            using (MySqlDataReader readerTag = dbCommandEpisodeTags.ExecuteReader())
                            {
                                while (readerTag.Read())
                                {
                                    // Same key and type rules as the program tags above.
                                    string key = readerTag.GetString(readerTag.GetOrdinal("key")).ToLower();
                                    string value = string.Empty;
                                    string type = readerTag.GetString(readerTag.GetOrdinal("type"));
                                    if (type == "logo")
                                    {
                                        value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                    }
                                    else if (type == "media")
                                    {
                                        // nothing to do here
                                    }
                                    else
                                    {
                                        type = "text";
                                        value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                    }

                                    int mediaID = 0;
                                    if (!readerTag.IsDBNull(readerTag.GetOrdinal("mediaID")))
                                    {
                                        mediaID = readerTag.GetInt32(readerTag.GetOrdinal("mediaID"));
                                    }

                                    tempEpisodeTags[show.episodeID].Add(key, new DynamicTag(value, type, mediaID));
                                }
                            }
                        }   // END FOR EPISODE TAGS
                    }
                }
            }
            catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetPrograms(): " + ex.Message); }

            // The per-call commands are disposed and the program connection closed after every
            // read, whatever failed before.
            dbCommandProgramSchedule.Dispose();
            dbCommandProgram.Dispose();
            dbCommandProgramTags.Dispose();
            dbCommandEpisode.Dispose();
            dbCommandEpisodeTags.Dispose();
            DBDisconnectPrograms();
        }// END GetPrograms

        /// <summary>
        /// Gets asset data for each channel.
        /// </summary>
        private void GetAssets()
        {
            // reuse the connection as long as we can while we are in a faster loop
            if (!DBConnectAssets())
            {
                // Without a connection nothing is read and all temp data stays as it was.
                return;
            }

            // A union of assets marked for all channels and assets linked to this channel, both
            // limited to the channel's hub or to no hub. Columns are read by index below, so the
            // order here must match.
            dbCommandChannelAssets = new MySqlCommand("SELECT A.scene, N.name, N.description, N.tagTime, N.campaignID, N.isBug, N.countdownTo, N.ID, A.ID, N.queryID, N.expiry, A.format " +
                                                "FROM asset A JOIN named_asset N ON A.ID=N.assetID WHERE allChannels=1 AND (N.hubID=@hubID OR N.hubID IS NULL) " +
                                                "UNION SELECT A.scene, N.name, N.description, N.tagTime, N.campaignID, N.isBug, N.countdownTo, N.ID, A.ID, N.queryID, N.expiry, A.format " +
                                                "FROM asset A JOIN named_asset N ON A.ID=N.assetID JOIN named_asset_channel C ON N.ID = C.namedAssetID WHERE C.channelID=@channelID AND (N.hubID=@hubID OR N.hubID IS NULL)",
                                                dbConnAssets);
            dbCommandChannelAssets.Parameters.AddWithValue("@channelID", 0);
            dbCommandChannelAssets.Parameters.AddWithValue("@hubID", 0);
            dbCommandChannelAssets.Prepare();

            // A bug is selected when its window overlaps the range: end after the first date and
            // start before the second.
            dbCommandBugSchedule = new MySqlCommand("SELECT A.name, S.start, S.end, S.reconkey " +
                                                "FROM named_asset_schedule S JOIN named_asset A ON S.namedAssetID=A.ID WHERE A.isBug=1 AND S.channelID=@channelID AND (S.`end` > @date1 AND S.`start` < @date2)",
                                                dbConnAssets);
            dbCommandBugSchedule.Parameters.AddWithValue("@channelID", 0);
            dbCommandBugSchedule.Parameters.AddWithValue("@date1", string.Empty);
            dbCommandBugSchedule.Parameters.AddWithValue("@date2", string.Empty);
            dbCommandBugSchedule.Prepare();

            // Snipes have only a start, selected when it falls strictly between the two dates.
            dbCommandSnipeSchedule = new MySqlCommand("SELECT A.name, S.start, S.reconkey " +
                                                "FROM named_asset_schedule S JOIN named_asset A ON S.namedAssetID=A.ID WHERE A.isBug=0 AND S.channelID=@channelID AND S.`start` > @date1 AND S.`start` < @date2",
                                                dbConnAssets);
            dbCommandSnipeSchedule.Parameters.AddWithValue("@channelID", 0);
            dbCommandSnipeSchedule.Parameters.AddWithValue("@date1", string.Empty);
            dbCommandSnipeSchedule.Parameters.AddWithValue("@date2", string.Empty);
            dbCommandSnipeSchedule.Prepare();

            dbCommandExplicitTags = new MySqlCommand("SELECT * FROM named_asset_tag WHERE namedID=@id", dbConnAssets);
            dbCommandExplicitTags.Parameters.AddWithValue("@id", 0);
            dbCommandExplicitTags.Prepare();

            dbCommandImplicitTags = new MySqlCommand("SELECT `key`, `type` FROM asset_tag WHERE assetID=@id AND isImplicit=1", dbConnAssets);
            dbCommandImplicitTags.Parameters.AddWithValue("@id", 0);
            dbCommandImplicitTags.Prepare();

            dbCommandChannelTags = new MySqlCommand("SELECT * FROM channel_tag WHERE channelID=@id", dbConnAssets);
            dbCommandChannelTags.Parameters.AddWithValue("@id", 0);
            dbCommandChannelTags.Prepare();

            // Up to ten segments whose end is at or after @now, earliest start first; these are
            // all that timerTimecode_Tick walks.
            dbCommandSegments = new MySqlCommand("SELECT `start`,`end` FROM channel_segment_schedule WHERE channelID=@id AND `end` >= @now ORDER BY `start` limit 10", dbConnAssets);
            dbCommandSegments.Parameters.AddWithValue("@id", 0);
            // @now is given a DateTime, unlike the text dates of the other commands, and is
            // replaced per channel with that channel's local time.
            dbCommandSegments.Parameters.AddWithValue("@now", DateTime.Now);
            dbCommandSegments.Prepare();

            // start a new data store; the last one may be the live one that the UI thread reads
            tempAssets = new Dictionary<string, Dictionary<string, Asset>>();
            tempBugs = new Dictionary<string, List<ScheduledAsset>>();
            tempSnipes = new Dictionary<string, List<ScheduledAsset>>();
            // tempChannelTags is cleared, not reallocated; UpdateAssets copies its inner
            // dictionaries onto the channels, and those are created anew on each read.
            tempChannelTags.Clear();
            tempSegments = new Dictionary<string, List<Segment>>();

            // for each channel, read the assets, asset_tags, and then the schedule
            foreach (KeyValuePair<string, Channel> keyValuePair in Globals.dictChannels)
            {
                // Get local time from channel
                int tzDiff = TimeZoneDiff(keyValuePair.Value.timeZone);
                int timeAdjust = keyValuePair.Value.timeAdjust + tzDiff;
                // channelNow is the channel's local time for the segment query; the bug and snipe
                // windows below recompute the same offset from DateTime.Now.
                DateTime channelNow = DateTime.Now.AddMinutes(timeAdjust);


                // read in the segment segment for this channel
                try
                {
                    dbCommandSegments.Parameters["@id"].Value = keyValuePair.Value.ID;
                    dbCommandSegments.Parameters["@now"].Value = channelNow;   // This is the local time the player needs

                    using (MySqlDataReader readerSegment = dbCommandSegments.ExecuteReader())
                    {
                        while (readerSegment.Read())
                        {
                            // Add new segment
                            Segment segment = new Segment();

                            segment.start = readerSegment.GetDateTime(0);
                            segment.end = readerSegment.GetDateTime(1);

                            if (!tempSegments.ContainsKey(keyValuePair.Key))
                                tempSegments.Add(keyValuePair.Key, new List<Segment>());
                            tempSegments[keyValuePair.Key].Add(segment);
                        }
                    }
                }
                catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetAssets(): " + ex.Message); }

                // read in the tags for this channel, if tables support it
                if (Globals.channelTags)
                {
                    try
                    {
                        dbCommandChannelTags.Parameters["@id"].Value = keyValuePair.Value.ID;

                        using (MySqlDataReader readerTag = dbCommandChannelTags.ExecuteReader())
                        {
                            while (readerTag.Read())
                            {
                                // Same key and type rules as the program tags; a repeated key
                                // throws and ends this channel's tag read.
                                string key = readerTag.GetString(readerTag.GetOrdinal("key")).ToLower();
                                string value = string.Empty;
                                string type = readerTag.GetString(readerTag.GetOrdinal("type"));
                                if (type == "logo")
                                {
                                    value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                }
                                else if (type == "media")
                                {
                                    // nothing to do here
                                }
                                else
                                {
                                    type = "text";
                                    value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                }

                                int mediaID = 0;
                                if (!readerTag.IsDBNull(readerTag.GetOrdinal("mediaID")))
                                {
                                    mediaID = readerTag.GetInt32(readerTag.GetOrdinal("mediaID"));
                                }

                                if (!tempChannelTags.ContainsKey(keyValuePair.Key))
                                    tempChannelTags.Add(keyValuePair.Key, new Dictionary<string, DynamicTag>());
                                tempChannelTags[keyValuePair.Key].Add(key, new DynamicTag(value, type, mediaID));
                            }
                        }
                    }
                    catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetAssets(): " + ex.Message); }
                }

                // read in the assets for this channel
                try
                {
                    // add a dictionary for this set
                    tempAssets.Add(keyValuePair.Key, new Dictionary<string, Asset>());

                    // hubID is null for Global channels and sent as 0, so for them the hub test
                    // matches rows whose hubID is NULL or 0.
                    dbCommandChannelAssets.Parameters["@channelID"].Value = keyValuePair.Value.ID;
                    dbCommandChannelAssets.Parameters["@hubID"].Value = keyValuePair.Value.hubID == null ? 0 : keyValuePair.Value.hubID;

                    using (MySqlDataReader readerAsset = dbCommandChannelAssets.ExecuteReader())
                    {
                        while (readerAsset.Read())
                        {
                            Asset asset = new Asset();

                            // Columns 0 to 11 follow the SELECT order above; a NULL tagTime or
                            // countdownTo leaves the matching has flag false.
                            asset.scene = readerAsset.GetString(0);
                            asset.name = readerAsset.GetString(1);
                            asset.description = readerAsset.GetString(2);
                            asset.hasTagTime = !readerAsset.IsDBNull(3);
                            if (asset.hasTagTime)
                                asset.tagTime = readerAsset.GetTimeSpan(3);
                            if (!readerAsset.IsDBNull(4)) asset.campaignID = readerAsset.GetInt32(4);
                            asset.isBug = readerAsset.GetBoolean(5);
                            asset.hasCountdown = !readerAsset.IsDBNull(6);
                            if (asset.hasCountdown)
                                asset.countdown = readerAsset.GetDateTime(6);
                            asset.namedAssetID = readerAsset.GetInt32(7);
                            asset.assetID = readerAsset.GetInt32(8);
                            if (!readerAsset.IsDBNull(9)) asset.queryID = readerAsset.GetInt32(9);

                            DateTime? expiry = null;

                            if (!readerAsset.IsDBNull(10)) expiry = readerAsset.GetDateTime(10);

                            // Expiry is compared with the computer's time, not the channel time;
                            // an asset without an expiry is always kept.
                            if (expiry == null || expiry >= DateTime.Now)
                            {
                                // An asset with a NULL format is not added; a format of WEB in any
                                // letter case is stored as web.
                                if (!readerAsset.IsDBNull(11))
                                {
                                    // Issue 217: Make sure WEB and web are processed the same way way in the format
                                    asset.format = readerAsset.GetString(11);
                                    if (asset.format.ToLower() == "web") asset.format = "web";

                                    // don't allow duplicates
                                    if (!tempAssets[keyValuePair.Key].ContainsKey(asset.name))
                                        tempAssets[keyValuePair.Key].Add(asset.name, asset);
                                }
                            }
                        }// END WHILE ASSETS
                    }

                    // The loop variable is the same object stored in tempAssets, so setting
                    // hasTime and hasDate on it below updates the stored asset.
                    foreach (Asset asset in tempAssets[keyValuePair.Key].Values)
                    {
                        // read in the explicit tags for this asset -------------------------
                        dbCommandExplicitTags.Parameters["@id"].Value = asset.namedAssetID;

                        using (MySqlDataReader readerTag = dbCommandExplicitTags.ExecuteReader())
                        {
                            while (readerTag.Read())
                            {
                                string key = readerTag.GetString(readerTag.GetOrdinal("key")).ToLower();
                                string value = string.Empty;
                                string type = readerTag.GetString(readerTag.GetOrdinal("type"));
                                if (type == "logo")
                                {
                                    value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                }
                                else if (type == "media")
                                {
                                    // nothing to do here
                                }
                                else
                                {
                                    type = "text";
                                    value = readerTag.GetString(readerTag.GetOrdinal("value"));
                                }

                                int mediaID = 0;
                                if (!readerTag.IsDBNull(readerTag.GetOrdinal("mediaID")))
                                {
                                    mediaID = readerTag.GetInt32(readerTag.GetOrdinal("mediaID"));
                                }

                                // A repeated tag key throws and skips the rest of this channel's
                                // assets and tags, but its bug and snipe schedule is still read.
                                tempAssets[keyValuePair.Key][asset.name].explicitTags.Add(key, new DynamicTag(value, type, mediaID));
                            }
                        }// END EXPLICIT ASSET TAGS


                        // read in the implicit tags for this asset, and insert or replace in the explicit tags following precedence rules
                        dbCommandImplicitTags.Parameters["@id"].Value = asset.assetID;

                        using (MySqlDataReader readerTag = dbCommandImplicitTags.ExecuteReader())
                        {
                            while (readerTag.Read())
                            {
                                // Implicit tags map key to type, first row for a key wins; a key
                                // starting with time or date sets hasTime or hasDate.
                                string key = readerTag.GetString(0);

                                // Continue to add the implicit tags (we need these for the bug SDK)
                                if (!tempAssets[keyValuePair.Key][asset.name].implicitTags.ContainsKey(key))
                                    tempAssets[keyValuePair.Key][asset.name].implicitTags.Add(key, readerTag.GetString(1)); // The second parameter is the type


                                // determine if there is a time or date parameter
                                if (key.StartsWith("time"))
                                    asset.hasTime = true;
                                if (key.StartsWith("date"))
                                    asset.hasDate = true;
                            }
                        }// END IMPLICIT ASSET TAGS
                    }// END FOR EACH ASSET
                }
                catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetAssets(): " + ex.Message); }


                // read in the bug or snipe schedule
                tempBugs.Add(keyValuePair.Key, new List<ScheduledAsset>());
                // Both lists are added outside the try, so every channel has bug and snipe entries
                // even when reading fails; the off-air cleanup code indexes them directly.
                tempSnipes.Add(keyValuePair.Key, new List<ScheduledAsset>());

                try
                {
                    dbCommandBugSchedule.Parameters["@channelID"].Value = keyValuePair.Value.ID;
                    // Both windows start at the channel's current time and end six minutes later,
                    // for example 14:00:00 to 14:06:00 channel time.
                    dbCommandBugSchedule.Parameters["@date1"].Value = DateTime.Now.AddMinutes(keyValuePair.Value.timeAdjust + tzDiff).ToString(MYSQL_DATETIME_FORMAT);                                              // start value is earlier than now
                    dbCommandBugSchedule.Parameters["@date2"].Value = DateTime.Now.AddMinutes(keyValuePair.Value.timeAdjust + tzDiff + 6).ToString(MYSQL_DATETIME_FORMAT);                                         // add 6 min since assets cannot be longer than 5 mins

                    // read bugs
                    using (MySqlDataReader readerBug = dbCommandBugSchedule.ExecuteReader())
                    {
                        while (readerBug.Read())
                        {
                            // Add new asset
                            ScheduledAsset scheduledAsset = new ScheduledAsset();

                            scheduledAsset.asset = readerBug.GetString(0);
                            scheduledAsset.start = readerBug.GetDateTime(1);
                            scheduledAsset.end = readerBug.GetDateTime(2);
                            if (!readerBug.IsDBNull(3))
                                scheduledAsset.reconkey = readerBug.GetString(3);

                            tempBugs[keyValuePair.Key].Add(scheduledAsset);
                        }
                    }

                    // read snipes
                    dbCommandSnipeSchedule.Parameters["@channelID"].Value = keyValuePair.Value.ID;
                    dbCommandSnipeSchedule.Parameters["@date1"].Value = DateTime.Now.AddMinutes(keyValuePair.Value.timeAdjust + tzDiff).ToString(MYSQL_DATETIME_FORMAT);                                              // start value is earlier than now
                    dbCommandSnipeSchedule.Parameters["@date2"].Value = DateTime.Now.AddMinutes(keyValuePair.Value.timeAdjust + tzDiff + 6).ToString(MYSQL_DATETIME_FORMAT);                                         // add 6 min since assets cannot be longer than 5 mins

                    using (MySqlDataReader readerSnipe = dbCommandSnipeSchedule.ExecuteReader())
                    {
                        while (readerSnipe.Read())
                        {
                            // Add new asset
                            ScheduledAsset scheduledAsset = new ScheduledAsset();

                            scheduledAsset.asset = readerSnipe.GetString(0);
                            scheduledAsset.start = readerSnipe.GetDateTime(1);
                            if (!readerSnipe.IsDBNull(2))
                                scheduledAsset.reconkey = readerSnipe.GetString(2);

                            tempSnipes[keyValuePair.Key].Add(scheduledAsset);
                        }
                    }
                }
                catch (Exception ex) { ErrorLog.Log(ErrorLogType.Error, "GetAssets(): " + ex.Message); }
            }// END FOR EACH CHANNEL

            // All per-call commands are disposed and the asset connection closed; the next call
            // reopens it.
            dbCommandChannelAssets.Dispose();
            dbCommandBugSchedule.Dispose();
            dbCommandSnipeSchedule.Dispose();
            dbCommandExplicitTags.Dispose();
            dbCommandImplicitTags.Dispose();
            dbCommandChannelTags.Dispose();
            dbCommandSegments.Dispose();
            DBDisconnectAssets();
        }// END GetAssets
    }
}
