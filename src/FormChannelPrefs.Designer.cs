namespace Chameleon_Branding_Player
{
    partial class FormChannelPrefs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private Telerik.WinControls.UI.RadGridView gridChannels;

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
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gridChannels = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Tomato;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(665, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 32);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Lime;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(783, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 32);
            this.btnOK.TabIndex = 62;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gridChannels
            // 
            this.gridChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridChannels.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            gridViewTextBoxColumn1.HeaderText = "Channel";
            gridViewTextBoxColumn1.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn1.Name = "columnChannel";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 260;
            gridViewTextBoxColumn2.HeaderText = "Program IP";
            gridViewTextBoxColumn2.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn2.Name = "columnCGIP";
            gridViewTextBoxColumn2.Width = 100;
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.HeaderText = "Program Port";
            gridViewDecimalColumn1.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            gridViewDecimalColumn1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn1.Name = "columnCGPort";
            gridViewDecimalColumn1.Width = 80;
            gridViewTextBoxColumn3.HeaderText = "Preview IP";
            gridViewTextBoxColumn3.Name = "Preview IP";
            gridViewTextBoxColumn3.Width = 80;
            gridViewDecimalColumn2.DecimalPlaces = 0;
            gridViewDecimalColumn2.HeaderText = "Preview Port";
            gridViewDecimalColumn2.Name = "Preview Port";
            gridViewDecimalColumn2.Width = 80;
            gridViewTextBoxColumn4.HeaderText = "Automation IP";
            gridViewTextBoxColumn4.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn4.Name = "columnTriggerIP";
            gridViewTextBoxColumn4.Width = 100;
            gridViewDecimalColumn3.DecimalPlaces = 0;
            gridViewDecimalColumn3.HeaderText = "Automation Port";
            gridViewDecimalColumn3.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            gridViewDecimalColumn3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn3.Name = "columnTriggerPort";
            gridViewDecimalColumn3.Width = 80;
            gridViewCheckBoxColumn1.HeaderText = "Automation Server";
            gridViewCheckBoxColumn1.Name = "columnTriggerServer";
            gridViewCheckBoxColumn1.Width = 80;
            this.gridChannels.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewDecimalColumn3);
            this.gridChannels.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gridChannels.MasterTemplate.EnableGrouping = false;
            this.gridChannels.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gridChannels.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridChannels.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridChannels.Name = "gridChannels";
            this.gridChannels.ShowGroupPanel = false;
            this.gridChannels.Size = new System.Drawing.Size(874, 281);
            this.gridChannels.TabIndex = 63;
            // 
            // FormChannelPrefs
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(898, 342);
            this.Controls.Add(this.gridChannels);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChannelPrefs";
            this.ShowIcon = false;
            this.Text = "Channel Preferences";
            this.Load += new System.EventHandler(this.FormChannelPrefs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
