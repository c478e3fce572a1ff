/*
 * Shows the six automation command strings from Globals.triggers as name and value rows in
 * gridCommandList. Loading the window sets Globals.formTriggersShowing and fills the grid, and
 * closing it clears that flag, so the flag records whether the window is open. UpdateGrid is
 * public and can be called again to refresh the rows.
 */
using System;
using System.Windows.Forms;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// Lists the automation command definitions.
    /// </summary>
    public partial class FormTriggers : Form
    {
        public FormTriggers()
        {
            InitializeComponent();
        }

        // UI
        private void FormTriggers_Load(object sender, EventArgs e)
        {
            Globals.formTriggersShowing = true;
            UpdateGrid();
        }

        private void FormTriggers_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.formTriggersShowing = false;
        }

        // Functions
        public void UpdateGrid()
        {
            // Clearing first makes each call replace the rows rather than append another six.
            gridCommandList.Rows.Clear();

            // Values are read at call time, so the grid shows Globals.triggers as of the last
            // UpdateGrid call.
            gridCommandList.Rows.Add("On Air", Globals.triggers.onAir);
            gridCommandList.Rows.Add("Off Air", Globals.triggers.offAir);
            gridCommandList.Rows.Add("Asset On", Globals.triggers.assetOn);
            gridCommandList.Rows.Add("Asset Off", Globals.triggers.assetOff);
            gridCommandList.Rows.Add("Asset All Off", Globals.triggers.assetAllOff);
            gridCommandList.Rows.Add("Command Delimiter", Globals.triggers.delimiter);

            gridCommandList.CurrentRow = null;
        }
    }
}
