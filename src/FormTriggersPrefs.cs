/*
 * A dialog that edits the six automation command strings held in Globals.triggers. On Load it
 * copies each value into its text box. OK copies the boxes back and writes the whole object as
 * indented JSON to Globals.triggersFile. Cancel closes without touching Globals.triggers. If the
 * write fails, it is only logged: the dialog still returns OK and memory keeps the edits, so
 * memory and file can then differ.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using BLSoft;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// Edits the automation command definitions and saves them to the triggers file.
    /// </summary>
    public partial class FormTriggersPrefs : Form
    {
        public FormTriggersPrefs()
        {
            InitializeComponent();
        }

        // UI
        private void FormTriggersPrefs_Load(object sender, EventArgs e)
        {
            textBoxOnAir.Text = Globals.triggers.onAir;
            textBoxOffAir.Text = Globals.triggers.offAir;
            textBoxAssetOn.Text = Globals.triggers.assetOn;
            textBoxAssetOff.Text = Globals.triggers.assetOff;
            textBoxAssetAllOff.Text = Globals.triggers.assetAllOff;
            textBoxDelimiter.Text = Globals.triggers.delimiter;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All six boxes are copied as typed, empty text included, with no check of format or
            // delimiter.
            Globals.triggers.onAir = textBoxOnAir.Text;
            Globals.triggers.offAir = textBoxOffAir.Text;
            Globals.triggers.assetOn = textBoxAssetOn.Text;
            Globals.triggers.assetOff = textBoxAssetOff.Text;
            Globals.triggers.assetAllOff = textBoxAssetAllOff.Text;
            Globals.triggers.delimiter = textBoxDelimiter.Text;

            // FormMain reads the definitions back from this file and builds the patterns from them.
            try
            {
                // Overwrites the whole file with every field of Globals.triggers, not just the
                // edited ones.
                File.WriteAllText(Globals.triggersFile, JsonConvert.SerializeObject(Globals.triggers, Formatting.Indented));
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "FormTriggersPrefs: " + ex.Message);
            }

            // Reached even after a failed write.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
