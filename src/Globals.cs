using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BLSoft;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// The program's shared state: the open windows, the live data that FormMain swaps in, and the
    /// settings that FormDB and FormPrefs keep for the next start.
    /// </summary>
    public static class Globals
    {
        public static FormMain formMain;
        public static FormAssets formAssets;
        public static bool formAssetsShowing = false;
        public static FormBrandingCommands formBrandingCommands;
        public static bool formBrandingCommandsShowing = false;
        public static FormTriggers formTriggers;
        public static bool formTriggersShowing = false;
        public static FormProgramSchedule formProgramSchedule;
        public static bool formProgramScheduleShowing = false;

        // Live data, keyed by the "group:name" key of the channel
        public static Dictionary<string, Dictionary<string, Asset>> assets = new Dictionary<string, Dictionary<string, Asset>>();
        public static Dictionary<string, List<ScheduledAsset>> bugs = new Dictionary<string, List<ScheduledAsset>>();
        public static Dictionary<string, List<ScheduledAsset>> snipes = new Dictionary<string, List<ScheduledAsset>>();
        public static Dictionary<string, List<Segment>> segments = new Dictionary<string, List<Segment>>();
        public static Dictionary<string, List<Show>> channelShows = new Dictionary<string, List<Show>>();
        // Keyed by programID and episodeID
        public static Dictionary<int, Dictionary<string, DynamicTag>> programTags = new Dictionary<int, Dictionary<string, DynamicTag>>();
        public static Dictionary<int, Dictionary<string, DynamicTag>> episodeTags = new Dictionary<int, Dictionary<string, DynamicTag>>();
        public static Dictionary<string, Channel> dictChannels = new Dictionary<string, Channel>();
        public static Dictionary<string, string> ChannelsLowerCase = new Dictionary<string, string>();
        public static Trigger triggers = new Trigger();

        // Files in the program's data folder
        public static string channelsFile = Path.Combine(Application.CommonAppDataPath, "channels.json");
        public static string triggersFile = Path.Combine(Application.CommonAppDataPath, "triggers.json");
        public static string preferencesFile = Path.Combine(Application.CommonAppDataPath, "preferences.json");

        // Settings
        public static string flowURL = string.Empty;
        public static string flowUserid = string.Empty;
        public static string flowPassword = string.Empty;
        public static string MySQLServer = string.Empty;
        public static string DatabaseName = string.Empty;
        public static int MySQLPort = 0;
        public static string MySQLUserid = string.Empty;
        public static string MySQLPassword = string.Empty;
        public static string MySqlAdditionalParams = string.Empty;
        public static bool channelTags = false;
        public static bool useSystemTray = false;
        public static bool segmentSupport = false;
        // Seconds inside a segment's start and end at which its channel goes on and off air
        public static int segmentDiff = 5;
        public static int readAssetsMinutes = 5;

        // The settings that are kept for the next start. The database location comes from Flow.
        private static readonly string[] savedSettings = { "flowURL", "flowUserid", "flowPassword", "MySQLUserid", "MySQLPassword",
                                                           "MySqlAdditionalParams", "useSystemTray", "segmentSupport", "segmentDiff", "readAssetsMinutes" };

        /// <summary>
        /// Loads the settings saved by SavePreferences. With no file the defaults stand.
        /// </summary>
        public static void ReadPreferences()
        {
            if (!File.Exists(preferencesFile))
            {
                return;
            }

            try
            {
                JObject saved = JObject.Parse(File.ReadAllText(preferencesFile));
                foreach (string name in savedSettings)
                {
                    if (saved[name] != null)
                    {
                        var field = typeof(Globals).GetField(name);
                        field.SetValue(null, saved[name].ToObject(field.FieldType));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "ReadPreferences(): " + ex.Message);
            }
        }

        /// <summary>
        /// Saves the settings for the next start.
        /// </summary>
        public static void SavePreferences()
        {
            JObject saved = new JObject();
            foreach (string name in savedSettings)
            {
                saved[name] = JToken.FromObject(typeof(Globals).GetField(name).GetValue(null));
            }

            try
            {
                File.WriteAllText(preferencesFile, saved.ToString(Formatting.Indented));
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "SavePreferences(): " + ex.Message);
            }
        }
    }
}
