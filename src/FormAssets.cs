/*
 * Lists every sub-asset from the shared asset table in a read-only grid, one row per sub-asset,
 * and keeps a global flag telling the rest of the program whether this window is open.
 */
using System;
using System.Windows.Forms;

namespace Chameleon_Branding_Player
{
    public partial class FormAssets : Form
    {
        public FormAssets()
        {
            InitializeComponent();
        }

        // UI
        private void FormAssets_Load(object sender, EventArgs e)
        {
            // The flag is set before the first fill, so other code sees the window as open while
            // it loads.
            Globals.formAssetsShowing = true;
            UpdateGrid();
        }

        private void FormAssets_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.formAssetsShowing = false;
        }

        // Functions
        public void UpdateGrid()
        {
            // The grid is emptied first, so each call rebuilds it from the current table.
            gridAssets.Rows.Clear();

            foreach (var asset in Globals.assets)
            {
                foreach (var subAsset in asset.Value)
                {
                    // Each outer key must hold a colon: "News:HD1" gives group "News" and channel
                    // "HD1", and any part after a second colon is dropped.
                    string[] ch = asset.Key.Split(':');

                    gridAssets.Rows.Add(ch[0], ch[1], subAsset.Key, subAsset.Value.isBug, subAsset.Value.format);
                }
            }

            // The first row is selected only when there is one.
            if (gridAssets.Rows.Count > 0)
            {
                gridAssets.Rows[0].IsCurrent = true;
            }
        }
        
    }
}
