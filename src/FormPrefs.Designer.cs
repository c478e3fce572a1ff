namespace Chameleon_Branding_Player
{
    partial class FormPrefs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadGridView gridChannels;
        private System.Windows.Forms.CheckBox checkBoxSystemTray;
        private System.Windows.Forms.CheckBox checkBoxSegmentSupport;
        private System.Windows.Forms.Label labelSegmentDiff;
        private System.Windows.Forms.NumericUpDown numericSegmentDiff;
        private System.Windows.Forms.Label labelAssetsMinutes;
        private System.Windows.Forms.NumericUpDown numericAssetsMinutes;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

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
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridChannels = new Telerik.WinControls.UI.RadGridView();
            this.checkBoxSystemTray = new System.Windows.Forms.CheckBox();
            this.checkBoxSegmentSupport = new System.Windows.Forms.CheckBox();
            this.labelSegmentDiff = new System.Windows.Forms.Label();
            this.numericSegmentDiff = new System.Windows.Forms.NumericUpDown();
            this.labelAssetsMinutes = new System.Windows.Forms.Label();
            this.numericAssetsMinutes = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSegmentDiff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAssetsMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // gridChannels
            // 
            this.gridChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridChannels.Location = new System.Drawing.Point(12, 12);
            // 
            // 
            // 
            this.gridChannels.MasterTemplate.AllowAddNewRow = false;
            this.gridChannels.MasterTemplate.AllowColumnChooser = false;
            this.gridChannels.MasterTemplate.AllowColumnReorder = false;
            this.gridChannels.MasterTemplate.AllowDeleteRow = false;
            this.gridChannels.MasterTemplate.AllowDragToGroup = false;
            this.gridChannels.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridChannels.MasterTemplate.AllowRowResize = false;
            this.gridChannels.MasterTemplate.AutoGenerateColumns = false;
            gridViewCheckBoxColumn1.HeaderText = "Use";
            gridViewCheckBoxColumn1.Name = "columnUse";
            gridViewCheckBoxColumn1.Width = 50;
            gridViewTextBoxColumn1.HeaderText = "Channel";
            gridViewTextBoxColumn1.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn1.Name = "columnChannel";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 290;
            this.gridChannels.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridChannels.MasterTemplate.EnableGrouping = false;
            this.gridChannels.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gridChannels.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridChannels.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridChannels.Name = "gridChannels";
            this.gridChannels.ShowGroupPanel = false;
            this.gridChannels.Size = new System.Drawing.Size(360, 300);
            this.gridChannels.TabIndex = 0;
            // 
            // checkBoxSystemTray
            // 
            this.checkBoxSystemTray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSystemTray.Location = new System.Drawing.Point(12, 322);
            this.checkBoxSystemTray.Name = "checkBoxSystemTray";
            this.checkBoxSystemTray.Size = new System.Drawing.Size(200, 20);
            this.checkBoxSystemTray.TabIndex = 1;
            this.checkBoxSystemTray.Text = "Use System Tray";
            // 
            // checkBoxSegmentSupport
            // 
            this.checkBoxSegmentSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSegmentSupport.Location = new System.Drawing.Point(12, 348);
            this.checkBoxSegmentSupport.Name = "checkBoxSegmentSupport";
            this.checkBoxSegmentSupport.Size = new System.Drawing.Size(200, 20);
            this.checkBoxSegmentSupport.TabIndex = 2;
            this.checkBoxSegmentSupport.Text = "Segment Support";
            // 
            // labelSegmentDiff
            // 
            this.labelSegmentDiff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSegmentDiff.Location = new System.Drawing.Point(12, 379);
            this.labelSegmentDiff.Name = "labelSegmentDiff";
            this.labelSegmentDiff.Size = new System.Drawing.Size(200, 17);
            this.labelSegmentDiff.TabIndex = 3;
            this.labelSegmentDiff.Text = "Segment Difference (seconds)";
            // 
            // numericSegmentDiff
            // 
            this.numericSegmentDiff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericSegmentDiff.Location = new System.Drawing.Point(220, 376);
            this.numericSegmentDiff.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericSegmentDiff.Name = "numericSegmentDiff";
            this.numericSegmentDiff.Size = new System.Drawing.Size(70, 20);
            this.numericSegmentDiff.TabIndex = 4;
            // 
            // labelAssetsMinutes
            // 
            this.labelAssetsMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAssetsMinutes.Location = new System.Drawing.Point(12, 409);
            this.labelAssetsMinutes.Name = "labelAssetsMinutes";
            this.labelAssetsMinutes.Size = new System.Drawing.Size(200, 17);
            this.labelAssetsMinutes.TabIndex = 5;
            this.labelAssetsMinutes.Text = "Read Assets Every (minutes)";
            // 
            // numericAssetsMinutes
            // 
            this.numericAssetsMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericAssetsMinutes.Location = new System.Drawing.Point(220, 406);
            this.numericAssetsMinutes.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericAssetsMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericAssetsMinutes.Name = "numericAssetsMinutes";
            this.numericAssetsMinutes.Size = new System.Drawing.Size(70, 20);
            this.numericAssetsMinutes.TabIndex = 6;
            this.numericAssetsMinutes.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Tomato;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(150, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Lime;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(268, 442);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 32);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormPrefs
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 486);
            this.Controls.Add(this.gridChannels);
            this.Controls.Add(this.checkBoxSystemTray);
            this.Controls.Add(this.checkBoxSegmentSupport);
            this.Controls.Add(this.labelSegmentDiff);
            this.Controls.Add(this.numericSegmentDiff);
            this.Controls.Add(this.labelAssetsMinutes);
            this.Controls.Add(this.numericAssetsMinutes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrefs";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.FormPrefs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSegmentDiff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAssetsMinutes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
