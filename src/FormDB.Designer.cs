namespace Chameleon_Branding_Player
{
    partial class FormDB
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelFlowURL;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label labelFlowUser;
        private System.Windows.Forms.TextBox textBoxFlowUser;
        private System.Windows.Forms.Label labelFlowPassword;
        private System.Windows.Forms.TextBox textBoxFlowPassword;
        private System.Windows.Forms.Label labelDBUser;
        private System.Windows.Forms.TextBox textBoxDBUser;
        private System.Windows.Forms.Label labelDBPassword;
        private System.Windows.Forms.TextBox textBoxDBPassword;
        private System.Windows.Forms.Label labelDBParams;
        private System.Windows.Forms.TextBox textBoxDBParams;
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
            this.labelFlowURL = new System.Windows.Forms.Label();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.labelFlowUser = new System.Windows.Forms.Label();
            this.textBoxFlowUser = new System.Windows.Forms.TextBox();
            this.labelFlowPassword = new System.Windows.Forms.Label();
            this.textBoxFlowPassword = new System.Windows.Forms.TextBox();
            this.labelDBUser = new System.Windows.Forms.Label();
            this.textBoxDBUser = new System.Windows.Forms.TextBox();
            this.labelDBPassword = new System.Windows.Forms.Label();
            this.textBoxDBPassword = new System.Windows.Forms.TextBox();
            this.labelDBParams = new System.Windows.Forms.Label();
            this.textBoxDBParams = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFlowURL
            // 
            this.labelFlowURL.Location = new System.Drawing.Point(12, 18);
            this.labelFlowURL.Name = "labelFlowURL";
            this.labelFlowURL.Size = new System.Drawing.Size(150, 17);
            this.labelFlowURL.TabIndex = 0;
            this.labelFlowURL.Text = "Flow Address";
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.Location = new System.Drawing.Point(170, 15);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(260, 20);
            this.textBoxFlowURL.TabIndex = 1;
            // 
            // labelFlowUser
            // 
            this.labelFlowUser.Location = new System.Drawing.Point(12, 48);
            this.labelFlowUser.Name = "labelFlowUser";
            this.labelFlowUser.Size = new System.Drawing.Size(150, 17);
            this.labelFlowUser.TabIndex = 2;
            this.labelFlowUser.Text = "Flow User";
            // 
            // textBoxFlowUser
            // 
            this.textBoxFlowUser.Location = new System.Drawing.Point(170, 45);
            this.textBoxFlowUser.Name = "textBoxFlowUser";
            this.textBoxFlowUser.Size = new System.Drawing.Size(260, 20);
            this.textBoxFlowUser.TabIndex = 3;
            // 
            // labelFlowPassword
            // 
            this.labelFlowPassword.Location = new System.Drawing.Point(12, 78);
            this.labelFlowPassword.Name = "labelFlowPassword";
            this.labelFlowPassword.Size = new System.Drawing.Size(150, 17);
            this.labelFlowPassword.TabIndex = 4;
            this.labelFlowPassword.Text = "Flow Password";
            // 
            // textBoxFlowPassword
            // 
            this.textBoxFlowPassword.Location = new System.Drawing.Point(170, 75);
            this.textBoxFlowPassword.Name = "textBoxFlowPassword";
            this.textBoxFlowPassword.Size = new System.Drawing.Size(260, 20);
            this.textBoxFlowPassword.TabIndex = 5;
            this.textBoxFlowPassword.UseSystemPasswordChar = true;
            // 
            // labelDBUser
            // 
            this.labelDBUser.Location = new System.Drawing.Point(12, 108);
            this.labelDBUser.Name = "labelDBUser";
            this.labelDBUser.Size = new System.Drawing.Size(150, 17);
            this.labelDBUser.TabIndex = 6;
            this.labelDBUser.Text = "Database User";
            // 
            // textBoxDBUser
            // 
            this.textBoxDBUser.Location = new System.Drawing.Point(170, 105);
            this.textBoxDBUser.Name = "textBoxDBUser";
            this.textBoxDBUser.Size = new System.Drawing.Size(260, 20);
            this.textBoxDBUser.TabIndex = 7;
            // 
            // labelDBPassword
            // 
            this.labelDBPassword.Location = new System.Drawing.Point(12, 138);
            this.labelDBPassword.Name = "labelDBPassword";
            this.labelDBPassword.Size = new System.Drawing.Size(150, 17);
            this.labelDBPassword.TabIndex = 8;
            this.labelDBPassword.Text = "Database Password";
            // 
            // textBoxDBPassword
            // 
            this.textBoxDBPassword.Location = new System.Drawing.Point(170, 135);
            this.textBoxDBPassword.Name = "textBoxDBPassword";
            this.textBoxDBPassword.Size = new System.Drawing.Size(260, 20);
            this.textBoxDBPassword.TabIndex = 9;
            this.textBoxDBPassword.UseSystemPasswordChar = true;
            // 
            // labelDBParams
            // 
            this.labelDBParams.Location = new System.Drawing.Point(12, 168);
            this.labelDBParams.Name = "labelDBParams";
            this.labelDBParams.Size = new System.Drawing.Size(150, 17);
            this.labelDBParams.TabIndex = 10;
            this.labelDBParams.Text = "Extra Database Parameters";
            // 
            // textBoxDBParams
            // 
            this.textBoxDBParams.Location = new System.Drawing.Point(170, 165);
            this.textBoxDBParams.Name = "textBoxDBParams";
            this.textBoxDBParams.Size = new System.Drawing.Size(260, 20);
            this.textBoxDBParams.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Tomato;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(208, 200);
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
            this.btnOK.Location = new System.Drawing.Point(326, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 32);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormDB
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(442, 244);
            this.Controls.Add(this.labelFlowURL);
            this.Controls.Add(this.textBoxFlowURL);
            this.Controls.Add(this.labelFlowUser);
            this.Controls.Add(this.textBoxFlowUser);
            this.Controls.Add(this.labelFlowPassword);
            this.Controls.Add(this.textBoxFlowPassword);
            this.Controls.Add(this.labelDBUser);
            this.Controls.Add(this.textBoxDBUser);
            this.Controls.Add(this.labelDBPassword);
            this.Controls.Add(this.textBoxDBPassword);
            this.Controls.Add(this.labelDBParams);
            this.Controls.Add(this.textBoxDBParams);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDB";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection Settings";
            this.Load += new System.EventHandler(this.FormDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
