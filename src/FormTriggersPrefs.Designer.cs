namespace Chameleon_Branding_Player
{
    partial class FormTriggersPrefs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelOnAir;
        private System.Windows.Forms.TextBox textBoxOnAir;
        private System.Windows.Forms.Label labelOffAir;
        private System.Windows.Forms.TextBox textBoxOffAir;
        private System.Windows.Forms.Label labelAssetOn;
        private System.Windows.Forms.TextBox textBoxAssetOn;
        private System.Windows.Forms.Label labelAssetOff;
        private System.Windows.Forms.TextBox textBoxAssetOff;
        private System.Windows.Forms.Label labelAssetAllOff;
        private System.Windows.Forms.TextBox textBoxAssetAllOff;
        private System.Windows.Forms.Label labelDelimiter;
        private System.Windows.Forms.TextBox textBoxDelimiter;
        private System.Windows.Forms.Label labelHint;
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
            this.labelOnAir = new System.Windows.Forms.Label();
            this.textBoxOnAir = new System.Windows.Forms.TextBox();
            this.labelOffAir = new System.Windows.Forms.Label();
            this.textBoxOffAir = new System.Windows.Forms.TextBox();
            this.labelAssetOn = new System.Windows.Forms.Label();
            this.textBoxAssetOn = new System.Windows.Forms.TextBox();
            this.labelAssetOff = new System.Windows.Forms.Label();
            this.textBoxAssetOff = new System.Windows.Forms.TextBox();
            this.labelAssetAllOff = new System.Windows.Forms.Label();
            this.textBoxAssetAllOff = new System.Windows.Forms.TextBox();
            this.labelDelimiter = new System.Windows.Forms.Label();
            this.textBoxDelimiter = new System.Windows.Forms.TextBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelOnAir
            // 
            this.labelOnAir.Location = new System.Drawing.Point(12, 18);
            this.labelOnAir.Name = "labelOnAir";
            this.labelOnAir.Size = new System.Drawing.Size(150, 17);
            this.labelOnAir.TabIndex = 0;
            this.labelOnAir.Text = "On Air";
            // 
            // textBoxOnAir
            // 
            this.textBoxOnAir.Location = new System.Drawing.Point(170, 15);
            this.textBoxOnAir.Name = "textBoxOnAir";
            this.textBoxOnAir.Size = new System.Drawing.Size(260, 20);
            this.textBoxOnAir.TabIndex = 1;
            // 
            // labelOffAir
            // 
            this.labelOffAir.Location = new System.Drawing.Point(12, 48);
            this.labelOffAir.Name = "labelOffAir";
            this.labelOffAir.Size = new System.Drawing.Size(150, 17);
            this.labelOffAir.TabIndex = 2;
            this.labelOffAir.Text = "Off Air";
            // 
            // textBoxOffAir
            // 
            this.textBoxOffAir.Location = new System.Drawing.Point(170, 45);
            this.textBoxOffAir.Name = "textBoxOffAir";
            this.textBoxOffAir.Size = new System.Drawing.Size(260, 20);
            this.textBoxOffAir.TabIndex = 3;
            // 
            // labelAssetOn
            // 
            this.labelAssetOn.Location = new System.Drawing.Point(12, 78);
            this.labelAssetOn.Name = "labelAssetOn";
            this.labelAssetOn.Size = new System.Drawing.Size(150, 17);
            this.labelAssetOn.TabIndex = 4;
            this.labelAssetOn.Text = "Asset On";
            // 
            // textBoxAssetOn
            // 
            this.textBoxAssetOn.Location = new System.Drawing.Point(170, 75);
            this.textBoxAssetOn.Name = "textBoxAssetOn";
            this.textBoxAssetOn.Size = new System.Drawing.Size(260, 20);
            this.textBoxAssetOn.TabIndex = 5;
            // 
            // labelAssetOff
            // 
            this.labelAssetOff.Location = new System.Drawing.Point(12, 108);
            this.labelAssetOff.Name = "labelAssetOff";
            this.labelAssetOff.Size = new System.Drawing.Size(150, 17);
            this.labelAssetOff.TabIndex = 6;
            this.labelAssetOff.Text = "Asset Off";
            // 
            // textBoxAssetOff
            // 
            this.textBoxAssetOff.Location = new System.Drawing.Point(170, 105);
            this.textBoxAssetOff.Name = "textBoxAssetOff";
            this.textBoxAssetOff.Size = new System.Drawing.Size(260, 20);
            this.textBoxAssetOff.TabIndex = 7;
            // 
            // labelAssetAllOff
            // 
            this.labelAssetAllOff.Location = new System.Drawing.Point(12, 138);
            this.labelAssetAllOff.Name = "labelAssetAllOff";
            this.labelAssetAllOff.Size = new System.Drawing.Size(150, 17);
            this.labelAssetAllOff.TabIndex = 8;
            this.labelAssetAllOff.Text = "Asset All Off";
            // 
            // textBoxAssetAllOff
            // 
            this.textBoxAssetAllOff.Location = new System.Drawing.Point(170, 135);
            this.textBoxAssetAllOff.Name = "textBoxAssetAllOff";
            this.textBoxAssetAllOff.Size = new System.Drawing.Size(260, 20);
            this.textBoxAssetAllOff.TabIndex = 9;
            // 
            // labelDelimiter
            // 
            this.labelDelimiter.Location = new System.Drawing.Point(12, 168);
            this.labelDelimiter.Name = "labelDelimiter";
            this.labelDelimiter.Size = new System.Drawing.Size(150, 17);
            this.labelDelimiter.TabIndex = 10;
            this.labelDelimiter.Text = "Command Delimiter";
            // 
            // textBoxDelimiter
            // 
            this.textBoxDelimiter.Location = new System.Drawing.Point(170, 165);
            this.textBoxDelimiter.Name = "textBoxDelimiter";
            this.textBoxDelimiter.Size = new System.Drawing.Size(260, 20);
            this.textBoxDelimiter.TabIndex = 11;
            // 
            // labelHint
            // 
            this.labelHint.Location = new System.Drawing.Point(12, 195);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(418, 30);
            this.labelHint.TabIndex = 12;
            this.labelHint.Text = "In Asset On, # stands for the asset name and % for the recon key. In Asset Off, # stands for the asset name.";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Tomato;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(208, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 32);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Lime;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(326, 235);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 32);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormTriggersPrefs
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(442, 279);
            this.Controls.Add(this.labelOnAir);
            this.Controls.Add(this.textBoxOnAir);
            this.Controls.Add(this.labelOffAir);
            this.Controls.Add(this.textBoxOffAir);
            this.Controls.Add(this.labelAssetOn);
            this.Controls.Add(this.textBoxAssetOn);
            this.Controls.Add(this.labelAssetOff);
            this.Controls.Add(this.textBoxAssetOff);
            this.Controls.Add(this.labelAssetAllOff);
            this.Controls.Add(this.textBoxAssetAllOff);
            this.Controls.Add(this.labelDelimiter);
            this.Controls.Add(this.textBoxDelimiter);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTriggersPrefs";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Define Automation Commands";
            this.Load += new System.EventHandler(this.FormTriggersPrefs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
