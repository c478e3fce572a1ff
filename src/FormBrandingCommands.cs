/*
 * Shows a fixed reference table of command names and the text formats they use. No program data is
 * read. The rows are rebuilt on each load. A global flag tracks whether the window is open.
 */
using System;
using System.Windows.Forms;

namespace Chameleon_Branding_Player
{
    public partial class FormBrandingCommands : Form
    {
        public FormBrandingCommands()
        {
            InitializeComponent();
        }

        // UI
        private void FormBrandingCommands_Load(object sender, EventArgs e)
        {
            // The flag is cleared here and set to true only once UpdateGrid has finished filling
            // the grid.
            Globals.formBrandingCommandsShowing = false;
            UpdateGrid();
        }

        private void FormBrandingCommands_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.formBrandingCommandsShowing = false;
        }

        // Functions
        public void UpdateGrid()
        {
            // Rows are cleared before the fixed list is added, so repeated calls never duplicate
            // entries.
            gridCommandList.Rows.Clear();

            gridCommandList.Rows.Add("On Air", "<online>");
            gridCommandList.Rows.Add("Off Air", "<offline>");
            gridCommandList.Rows.Add("Asset On", "<#>");
            gridCommandList.Rows.Add("Asset Off", "</#>");
            gridCommandList.Rows.Add("Asset All Off", "<!>");
            gridCommandList.Rows.Add("Asset On Preview", "[#]");
            gridCommandList.Rows.Add("Asset Off Preview", "[/#]");
            gridCommandList.Rows.Add("Asset All Off Preview", "[!]");
            gridCommandList.Rows.Add("Refresh Assets", "<refresh assets>");
            gridCommandList.Rows.Add("Refresh Programs", "<refresh programs>");
            gridCommandList.Rows.Add("Command Delimiter", ";");

            // No row is left selected, so the table reads as plain reference text.
            gridCommandList.CurrentRow = null;

            Globals.formBrandingCommandsShowing = true;
        }
    }
}
