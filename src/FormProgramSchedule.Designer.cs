namespace Chameleon_Branding_Player
{
    partial class FormProgramSchedule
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridSchedule = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedule.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSchedule
            // 
            this.gridSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSchedule.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridSchedule.MasterTemplate.AllowAddNewRow = false;
            this.gridSchedule.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridSchedule.MasterTemplate.AllowColumnReorder = false;
            this.gridSchedule.MasterTemplate.AllowDeleteRow = false;
            this.gridSchedule.MasterTemplate.AllowEditRow = false;
            this.gridSchedule.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridSchedule.MasterTemplate.AllowRowResize = false;
            this.gridSchedule.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.HeaderText = "Channel";
            gridViewTextBoxColumn1.Name = "columnChannel";
            gridViewTextBoxColumn1.Width = 160;
            gridViewTextBoxColumn2.HeaderText = "Start";
            gridViewTextBoxColumn2.Name = "columnStart";
            gridViewTextBoxColumn2.Width = 110;
            gridViewTextBoxColumn3.HeaderText = "End";
            gridViewTextBoxColumn3.Name = "columnEnd";
            gridViewTextBoxColumn3.Width = 110;
            gridViewTextBoxColumn4.HeaderText = "Program";
            gridViewTextBoxColumn4.Name = "columnProgram";
            gridViewTextBoxColumn4.Width = 170;
            gridViewTextBoxColumn5.HeaderText = "Episode";
            gridViewTextBoxColumn5.Name = "columnEpisode";
            gridViewTextBoxColumn5.Width = 170;
            gridViewTextBoxColumn6.HeaderText = "Rating";
            gridViewTextBoxColumn6.Name = "columnRating";
            gridViewTextBoxColumn6.Width = 60;
            gridViewCheckBoxColumn1.HeaderText = "Live";
            gridViewCheckBoxColumn1.Name = "columnLive";
            gridViewCheckBoxColumn1.Width = 40;
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.gridSchedule.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gridSchedule.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gridSchedule.MasterTemplate.ShowFilteringRow = false;
            this.gridSchedule.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridSchedule.MasterTemplate.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.gridSchedule.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridSchedule.Name = "gridSchedule";
            this.gridSchedule.ReadOnly = true;
            this.gridSchedule.ShowCellErrors = false;
            this.gridSchedule.ShowGroupPanel = false;
            this.gridSchedule.ShowGroupPanelScrollbars = false;
            this.gridSchedule.ShowItemToolTips = false;
            this.gridSchedule.Size = new System.Drawing.Size(839, 514);
            this.gridSchedule.TabIndex = 0;
            this.gridSchedule.TabStop = false;
            // 
            // FormProgramSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 515);
            this.Controls.Add(this.gridSchedule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormProgramSchedule";
            this.Text = "Program Schedule";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProgramSchedule_FormClosed);
            this.Load += new System.EventHandler(this.FormProgramSchedule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedule.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedule)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadGridView gridSchedule;
    }
}
