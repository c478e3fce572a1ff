namespace Chameleon_Branding_Player
{
    partial class FormTriggers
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridCommandList = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommandList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCommandList
            // 
            this.gridCommandList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCommandList.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridCommandList.MasterTemplate.AllowAddNewRow = false;
            this.gridCommandList.MasterTemplate.AllowCellContextMenu = false;
            this.gridCommandList.MasterTemplate.AllowColumnChooser = false;
            this.gridCommandList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridCommandList.MasterTemplate.AllowColumnReorder = false;
            this.gridCommandList.MasterTemplate.AllowColumnResize = false;
            this.gridCommandList.MasterTemplate.AllowDeleteRow = false;
            this.gridCommandList.MasterTemplate.AllowDragToGroup = false;
            this.gridCommandList.MasterTemplate.AllowEditRow = false;
            this.gridCommandList.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridCommandList.MasterTemplate.AllowRowResize = false;
            this.gridCommandList.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.HeaderText = "Command";
            gridViewTextBoxColumn1.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn1.Name = "Command";
            gridViewTextBoxColumn1.Width = 150;
            gridViewTextBoxColumn2.HeaderText = "Format";
            gridViewTextBoxColumn2.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn2.Name = "Format";
            gridViewTextBoxColumn2.Width = 150;
            this.gridCommandList.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridCommandList.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridCommandList.MasterTemplate.EnableSorting = false;
            this.gridCommandList.MasterTemplate.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.gridCommandList.MasterTemplate.ShowFilteringRow = false;
            this.gridCommandList.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridCommandList.MasterTemplate.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.gridCommandList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridCommandList.Name = "gridCommandList";
            this.gridCommandList.ReadOnly = true;
            this.gridCommandList.ShowCellErrors = false;
            this.gridCommandList.ShowGroupPanel = false;
            this.gridCommandList.ShowGroupPanelScrollbars = false;
            this.gridCommandList.ShowItemToolTips = false;
            this.gridCommandList.Size = new System.Drawing.Size(302, 160);
            this.gridCommandList.TabIndex = 2;
            this.gridCommandList.TabStop = false;
            // 
            // FormTriggers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 160);
            this.Controls.Add(this.gridCommandList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormTriggers";
            this.Text = "Automation Commands";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTriggers_FormClosed);
            this.Load += new System.EventHandler(this.FormTriggers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCommandList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommandList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadGridView gridCommandList;
    }
}
