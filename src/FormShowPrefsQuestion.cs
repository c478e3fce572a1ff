using System.Windows.Forms;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// Asks at start whether to open the preferences: Yes returns OK, No returns Cancel.
    /// </summary>
    public partial class FormShowPrefsQuestion : Form
    {
        public FormShowPrefsQuestion()
        {
            InitializeComponent();
        }
    }
}
