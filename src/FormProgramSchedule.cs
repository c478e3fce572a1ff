/*
 * Lists every Show in Globals.channelShows as one read-only grid row, with program and episode
 * names looked up in the global tag maps. Load sets Globals.formProgramScheduleShowing and fills
 * the grid, and FormClosed clears the flag again. UpdateGrid is public and rebuilds the grid from
 * scratch, so it can be called again while the form is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// Lists the program schedule of every channel.
    /// </summary>
    public partial class FormProgramSchedule : Form
    {
        public FormProgramSchedule()
        {
            InitializeComponent();
        }

        // UI
        private void FormProgramSchedule_Load(object sender, EventArgs e)
        {
            Globals.formProgramScheduleShowing = true;
            UpdateGrid();
        }

        private void FormProgramSchedule_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.formProgramScheduleShowing = false;
        }

        // Functions
        public void UpdateGrid()
        {
            // Clearing first keeps repeat calls from duplicating rows.
            gridSchedule.Rows.Clear();

            foreach (var channelShows in Globals.channelShows)
            {
                foreach (Show show in channelShows.Value)
                {
                    // Start and end use a 24-hour, minute-precision format, so 2:05:30 PM shows as
                    // 14:05.
                    gridSchedule.Rows.Add(channelShows.Key,
                                          show.start.ToString("yyyy-MM-dd HH:mm"),
                                          show.end.ToString("yyyy-MM-dd HH:mm"),
                                          TagName(Globals.programTags, show.programID),
                                          TagName(Globals.episodeTags, show.episodeID),
                                          show.rating,
                                          show.isLive);
                }
            }

            if (gridSchedule.Rows.Count > 0)
            {
                gridSchedule.Rows[0].IsCurrent = true;
            }
        }

        // The "name" tag of a program or episode, or empty when it has none.
        private static string TagName(Dictionary<int, Dictionary<string, DynamicTag>> tags, int id)
        {
            Dictionary<string, DynamicTag> idTags;
            DynamicTag name;
            // Short-circuits: an unknown id or an id without a "name" tag both fall through to the
            // empty string.
            if (tags.TryGetValue(id, out idTags) && idTags.TryGetValue("name", out name))
            {
                return name.value;
            }
            return string.Empty;
        }
    }
}
