namespace Chameleon_Branding_Player
{
    partial class FormAssets
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridAssets = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssets.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAssets
            // 
            this.gridAssets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAssets.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridAssets.MasterTemplate.AllowAddNewRow = false;
            this.gridAssets.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridAssets.MasterTemplate.AllowColumnReorder = false;
            this.gridAssets.MasterTemplate.AllowColumnResize = false;
            this.gridAssets.MasterTemplate.AllowDeleteRow = false;
            this.gridAssets.MasterTemplate.AllowEditRow = false;
            this.gridAssets.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridAssets.MasterTemplate.AllowRowResize = false;
            this.gridAssets.MasterTemplate.AllowSearchRow = true;
            this.gridAssets.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.HeaderText = "Content Group";
            gridViewTextBoxColumn1.Name = "ContentGroup";
            gridViewTextBoxColumn1.Width = 200;
            gridViewTextBoxColumn2.HeaderText = "Channel";
            gridViewTextBoxColumn2.Name = "columnChannel";
            gridViewTextBoxColumn2.Width = 200;
            gridViewTextBoxColumn3.HeaderText = "Asset";
            gridViewTextBoxColumn3.Name = "columnAsset";
            gridViewTextBoxColumn3.Width = 250;
            gridViewCheckBoxColumn1.HeaderText = "Bug";
            gridViewCheckBoxColumn1.Name = "columnBug";
            gridViewTextBoxColumn4.HeaderText = "Format";
            gridViewTextBoxColumn4.Name = "Format";
            gridViewTextBoxColumn4.Width = 80;
            this.gridAssets.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridAssets.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridAssets.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.gridAssets.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gridAssets.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.gridAssets.MasterTemplate.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.gridAssets.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gridAssets.MasterTemplate.ShowFilteringRow = false;
            this.gridAssets.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridAssets.MasterTemplate.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.gridAssets.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridAssets.Name = "gridAssets";
            this.gridAssets.ReadOnly = true;
            this.gridAssets.ShowCellErrors = false;
            this.gridAssets.ShowGroupPanelScrollbars = false;
            this.gridAssets.ShowItemToolTips = false;
            this.gridAssets.Size = new System.Drawing.Size(797, 514);
            this.gridAssets.TabIndex = 2;
            this.gridAssets.TabStop = false;
            // 
            // FormAssets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 515);
            this.Controls.Add(this.gridAssets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormAssets";
            this.Text = "Assets";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAssets_FormClosed);
            this.Load += new System.EventHandler(this.FormAssets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridAssets.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssets)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadGridView gridAssets;
    }
}
