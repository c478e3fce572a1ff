/*
 * Lets the user pick which channels from Globals.dictChannels to keep and edit the general
 * preferences. On load it reads the channels file as a JSON list of Channel, indexes it by
 * "group:name" and adds one grid row per channel, checked when the file has that key, then copies
 * the preferences from Globals into the controls. OK removes unchecked channels from
 * Globals.dictChannels, copies addresses, ports, trigger-server flag and on-air state from the
 * file into checked ones, then writes the preferences back to Globals and saves them. Cancel
 * closes without touching Globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using BLSoft;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// Chooses the channels to use from those the database gave, and the general preferences.
    /// </summary>
    public partial class FormPrefs : Form
    {
        // The channels file's entries, keyed "group:name"
        private Dictionary<string, Channel> savedChannels = new Dictionary<string, Channel>();

        public FormPrefs()
        {
            InitializeComponent();
        }

        // UI
        private void FormPrefs_Load(object sender, EventArgs e)
        {
            // A missing or unreadable channels file leaves every channel unchecked.
            if (File.Exists(Globals.channelsFile))
            {
                try
                {
                    // Any exception from reading, parsing or a null entry is logged, and the
                    // entries added before it stay in savedChannels.
                    foreach (Channel channel in JsonConvert.DeserializeObject<List<Channel>>(File.ReadAllText(Globals.channelsFile)))
                    {
                        string key = channel.contentGroup + ":" + channel.channel;
                        // On a duplicate key the first entry wins: two "News:HD" entries keep only
                        // the earlier one.
                        if (!savedChannels.ContainsKey(key))
                        {
                            savedChannels.Add(key, channel);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.Error, "FormPrefs_Load(): " + ex.Message);
                }
            }

            foreach (var ch in Globals.dictChannels)
            {
                // Column 0 holds the check state and column 1 the key, and btnOK_Click reads them
                // back by these indexes.
                gridChannels.Rows.Add(savedChannels.ContainsKey(ch.Key), ch.Key);
            }

            // Guard needed because Rows[0] would throw when no channels exist.
            if (gridChannels.Rows.Count > 0)
            {
                gridChannels.Rows[0].IsCurrent = true;
            }

            checkBoxSystemTray.Checked = Globals.useSystemTray;
            checkBoxSegmentSupport.Checked = Globals.segmentSupport;
            // Setting Value outside the control's Minimum to Maximum throws, so the stored values
            // must fit the designer's ranges.
            numericSegmentDiff.Value = Globals.segmentDiff;
            numericAssetsMinutes.Value = Globals.readAssetsMinutes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Unchecked channels are dropped; checked ones take their saved addresses and on-air state.
            for (int i = 0; i < gridChannels.Rows.Count; i++)
            {
                string key = (string)gridChannels.Rows[i].Cells[1].Value;
                Channel saved;
                if (!(bool)gridChannels.Rows[i].Cells[0].Value)
                {
                    // Remove on a key that is already gone returns false rather than throwing.
                    Globals.dictChannels.Remove(key);
                }
                else if (savedChannels.TryGetValue(key, out saved))
                {
                    // The key came from dictChannels at load, so the indexer finds it unless the
                    // dictionary lost it while the dialog was open.
                    Channel channel = Globals.dictChannels[key];
                    channel.cgIP = saved.cgIP;
                    channel.cgPort = saved.cgPort;
                    channel.previewIP = saved.previewIP;
                    channel.previewPort = saved.previewPort;
                    channel.triggerIP = saved.triggerIP;
                    channel.triggerPort = saved.triggerPort;
                    channel.isTriggerServer = saved.isTriggerServer;
                    channel.onair = saved.onair;
                }
            }

            Globals.useSystemTray = checkBoxSystemTray.Checked;
            Globals.segmentSupport = checkBoxSegmentSupport.Checked;
            // The cast drops any fraction, so 2.5 becomes 2.
            Globals.segmentDiff = (int)numericSegmentDiff.Value;
            Globals.readAssetsMinutes = (int)numericAssetsMinutes.Value;
            // Runs after all four fields are set, so the saved preferences match the dialog.
            Globals.SavePreferences();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
