/*
 * Edits the connection settings: loading fills each box from its Globals value, OK copies every
 * box back into Globals, calls Globals.SavePreferences and closes with OK, and Cancel closes with
 * Cancel without touching Globals.
 */
using System;
using System.Windows.Forms;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// The connection settings: Flow's address and user, and the database user and extra parameters.
    /// </summary>
    public partial class FormDB : Form
    {
        public FormDB()
        {
            InitializeComponent();
        }

        // UI
        private void FormDB_Load(object sender, EventArgs e)
        {
            // The password boxes get the stored text as it is; the designer's
            // UseSystemPasswordChar only masks it on screen.
            textBoxFlowURL.Text = Globals.flowURL;
            textBoxFlowUser.Text = Globals.flowUserid;
            textBoxFlowPassword.Text = Globals.flowPassword;
            textBoxDBUser.Text = Globals.MySQLUserid;
            textBoxDBPassword.Text = Globals.MySQLPassword;
            textBoxDBParams.Text = Globals.MySqlAdditionalParams;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Globals.flowURL = textBoxFlowURL.Text;
            Globals.flowUserid = textBoxFlowUser.Text;
            Globals.flowPassword = textBoxFlowPassword.Text;
            Globals.MySQLUserid = textBoxDBUser.Text;
            Globals.MySQLPassword = textBoxDBPassword.Text;
            Globals.MySqlAdditionalParams = textBoxDBParams.Text;
            // Runs after all six Globals fields are set, so it sees the edited values.
            Globals.SavePreferences();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
