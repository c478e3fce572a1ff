/*
 * Edits the network settings of each channel in a grid and saves them. On load, one row is built
 * per entry in the shared channel dictionary. On OK, the edited cells are written back into those
 * same entries and the whole dictionary is saved as indented JSON to the channels file. Cancel
 * closes without touching the shared data.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Telerik.WinControls.UI;

namespace Chameleon_Branding_Player
{
    public partial class FormChannelPrefs : Form
    {
        public FormChannelPrefs()
        {
            InitializeComponent();
        }

        // UI
        private void FormChannelPrefs_Load(object sender, EventArgs e)
        {
            gridChannels.AutoSizeRows = true;
            // Columns 1 to 7 wrap their text and only the channel name in column 0 does not;
            // AutoSizeRows lets rows grow to fit the wrapped text.
            for (int i = 1; i <= 7; i++)
            {
                gridChannels.Columns[i].WrapText = true;
            }

            foreach (var ch in Globals.dictChannels)
            {
                // The cell order here must match the indexes that btnOK_Click reads back: 0
                // channel, 1 to 2 program, 3 to 4 preview, 5 to 6 automation, 7 server flag.
                gridChannels.Rows.Add(ch.Key,
                                      ch.Value.cgIP,
                                      ch.Value.cgPort,
                                      ch.Value.previewIP,
                                      ch.Value.previewPort,
                                      ch.Value.triggerIP,
                                      ch.Value.triggerPort,
                                      ch.Value.isTriggerServer);
            }

            if (gridChannels.Rows.Count > 0)
            {
                gridChannels.Rows[0].IsCurrent = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Process data
            for (int i = 0; i < gridChannels.Rows.Count; i++)
            {
                // The channel column is read-only, so its text is the dictionary key set on load;
                // a row whose key is no longer present is skipped.
                string channel = (string)gridChannels.Rows[i].Cells[0].Value;
                if (Globals.dictChannels.ContainsKey(channel))
                {
                    // Each IP and port pair is saved together: if either cell is empty, the IP
                    // becomes empty and the port 0.
                    if (gridChannels.Rows[i].Cells[1].Value == null || gridChannels.Rows[i].Cells[2].Value == null)
                    {
                        Globals.dictChannels[channel].cgIP = string.Empty;
                        Globals.dictChannels[channel].cgPort = 0;
                    }
                    else
                    {
                        Globals.dictChannels[channel].cgIP = (string)gridChannels.Rows[i].Cells[1].Value;
                        // TryParse writes its result straight into the channel field, and it
                        // writes 0 when the text does not parse.
                        int.TryParse(gridChannels.Rows[i].Cells[2].Value.ToString(), out Globals.dictChannels[channel].cgPort);
                    }

                    if (gridChannels.Rows[i].Cells[3].Value == null || gridChannels.Rows[i].Cells[4].Value == null)
                    {
                        Globals.dictChannels[channel].previewIP = string.Empty;
                        Globals.dictChannels[channel].previewPort = 0;
                    }
                    else
                    {
                        Globals.dictChannels[channel].previewIP = (string)gridChannels.Rows[i].Cells[3].Value;
                        int.TryParse(gridChannels.Rows[i].Cells[4].Value.ToString(), out Globals.dictChannels[channel].previewPort);
                    }

                    if (gridChannels.Rows[i].Cells[5].Value == null || gridChannels.Rows[i].Cells[6].Value == null)
                    {
                        Globals.dictChannels[channel].triggerIP = string.Empty;
                        Globals.dictChannels[channel].triggerPort = 0;
                    }
                    else
                    {
                        Globals.dictChannels[channel].triggerIP = (string)gridChannels.Rows[i].Cells[5].Value;
                        int.TryParse(gridChannels.Rows[i].Cells[6].Value.ToString(), out Globals.dictChannels[channel].triggerPort);
                    }
                    Globals.dictChannels[channel].isTriggerServer = (bool)gridChannels.Rows[i].Cells[7].Value;
                }
            }

            // Save to file
            try
            {
                // Only the channel objects are serialized, as an array, not the dictionary keys.
                string json = JsonConvert.SerializeObject(Globals.dictChannels.Values.ToArray(), Formatting.Indented);
                // Every empty object in the JSON text is replaced by null before writing.
                json = json.Replace("{}", "null");
                // Any error while serializing or writing is ignored, so the dialog still closes
                // with OK and the edits stay in memory.
                File.WriteAllText(Globals.channelsFile, json);
            }
            catch { }


            DialogResult = DialogResult.OK;
            Close();

        }
    }
}
