namespace TellaLix
{
    partial class frmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox chkGetNotify;
        private System.Windows.Forms.Label lblApiUser;
        private System.Windows.Forms.TextBox txtApiUser;
        private System.Windows.Forms.TextBox txtApiPassword;
        private System.Windows.Forms.Label lblApiPassword;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnLoadSetting;
        private System.Windows.Forms.LinkLabel lnkWebSite;
        private System.Windows.Forms.TextBox txtEndpoint;
        private System.Windows.Forms.Label lblEndPoint;
        private System.Windows.Forms.Label lblDefaultEndPoint;
        private System.Windows.Forms.CheckBox chkSetPassword;
        private System.Windows.Forms.ComboBox cmbCulture;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblLanguage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.chkGetNotify = new System.Windows.Forms.CheckBox();
            this.lblApiUser = new System.Windows.Forms.Label();
            this.txtApiUser = new System.Windows.Forms.TextBox();
            this.txtApiPassword = new System.Windows.Forms.TextBox();
            this.lblApiPassword = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnLoadSetting = new System.Windows.Forms.Button();
            this.lnkWebSite = new System.Windows.Forms.LinkLabel();
            this.txtEndpoint = new System.Windows.Forms.TextBox();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.lblDefaultEndPoint = new System.Windows.Forms.Label();
            this.chkSetPassword = new System.Windows.Forms.CheckBox();
            this.cmbCulture = new System.Windows.Forms.ComboBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkGetNotify
            // 
            this.chkGetNotify.AutoSize = true;
            this.chkGetNotify.Location = new System.Drawing.Point(16, 14);
            this.chkGetNotify.Margin = new System.Windows.Forms.Padding(4);
            this.chkGetNotify.Name = "chkGetNotify";
            this.chkGetNotify.Size = new System.Drawing.Size(222, 21);
            this.chkGetNotify.TabIndex = 1;
            this.chkGetNotify.Text = "Get notify when message read";
            this.chkGetNotify.UseVisualStyleBackColor = true;
            // 
            // lblApiUser
            // 
            this.lblApiUser.AutoSize = true;
            this.lblApiUser.Location = new System.Drawing.Point(12, 193);
            this.lblApiUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApiUser.Name = "lblApiUser";
            this.lblApiUser.Size = new System.Drawing.Size(60, 17);
            this.lblApiUser.TabIndex = 3;
            this.lblApiUser.Text = "Api user";
            // 
            // txtApiUser
            // 
            this.txtApiUser.Location = new System.Drawing.Point(16, 213);
            this.txtApiUser.Margin = new System.Windows.Forms.Padding(4);
            this.txtApiUser.Name = "txtApiUser";
            this.txtApiUser.Size = new System.Drawing.Size(423, 22);
            this.txtApiUser.TabIndex = 4;
            // 
            // txtApiPassword
            // 
            this.txtApiPassword.Location = new System.Drawing.Point(16, 262);
            this.txtApiPassword.Margin = new System.Windows.Forms.Padding(4);
            this.txtApiPassword.Name = "txtApiPassword";
            this.txtApiPassword.PasswordChar = '*';
            this.txtApiPassword.Size = new System.Drawing.Size(423, 22);
            this.txtApiPassword.TabIndex = 6;
            // 
            // lblApiPassword
            // 
            this.lblApiPassword.AutoSize = true;
            this.lblApiPassword.Location = new System.Drawing.Point(12, 243);
            this.lblApiPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApiPassword.Name = "lblApiPassword";
            this.lblApiPassword.Size = new System.Drawing.Size(92, 17);
            this.lblApiPassword.TabIndex = 5;
            this.lblApiPassword.Text = "Api password";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(311, 356);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(127, 36);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save settings";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(15, 356);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 36);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLoadSetting
            // 
            this.btnLoadSetting.Location = new System.Drawing.Point(148, 356);
            this.btnLoadSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadSetting.Name = "btnLoadSetting";
            this.btnLoadSetting.Size = new System.Drawing.Size(127, 36);
            this.btnLoadSetting.TabIndex = 11;
            this.btnLoadSetting.Text = "Load settings";
            this.btnLoadSetting.UseVisualStyleBackColor = true;
            this.btnLoadSetting.Click += new System.EventHandler(this.btnLoadSetting_Click);
            // 
            // lnkWebSite
            // 
            this.lnkWebSite.AutoSize = true;
            this.lnkWebSite.Location = new System.Drawing.Point(120, 393);
            this.lnkWebSite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkWebSite.Name = "lnkWebSite";
            this.lnkWebSite.Size = new System.Drawing.Size(228, 17);
            this.lnkWebSite.TabIndex = 12;
            this.lnkWebSite.TabStop = true;
            this.lnkWebSite.Text = "https://www.safe-courier.example";
            // 
            // txtEndpoint
            // 
            this.txtEndpoint.Enabled = false;
            this.txtEndpoint.Location = new System.Drawing.Point(16, 326);
            this.txtEndpoint.Margin = new System.Windows.Forms.Padding(4);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Size = new System.Drawing.Size(427, 22);
            this.txtEndpoint.TabIndex = 14;
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.AutoSize = true;
            this.lblEndPoint.Location = new System.Drawing.Point(12, 291);
            this.lblEndPoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(215, 17);
            this.lblEndPoint.TabIndex = 13;
            this.lblEndPoint.Text = "Safe Courier Web services";
            // 
            // lblDefaultEndPoint
            // 
            this.lblDefaultEndPoint.AutoSize = true;
            this.lblDefaultEndPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultEndPoint.Location = new System.Drawing.Point(12, 307);
            this.lblDefaultEndPoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDefaultEndPoint.Name = "lblDefaultEndPoint";
            this.lblDefaultEndPoint.Size = new System.Drawing.Size(377, 15);
            this.lblDefaultEndPoint.TabIndex = 15;
            this.lblDefaultEndPoint.Text = "default : (https://www.safe-courier.example/_API/0216/0216.asmx)";
            // 
            // chkSetPassword
            // 
            this.chkSetPassword.AutoSize = true;
            this.chkSetPassword.Location = new System.Drawing.Point(16, 43);
            this.chkSetPassword.Margin = new System.Windows.Forms.Padding(4);
            this.chkSetPassword.Name = "chkSetPassword";
            this.chkSetPassword.Size = new System.Drawing.Size(167, 21);
            this.chkSetPassword.TabIndex = 20;
            this.chkSetPassword.Text = "Set password to open";
            this.chkSetPassword.UseVisualStyleBackColor = true;
            // 
            // cmbCulture
            // 
            this.cmbCulture.FormattingEnabled = true;
            this.cmbCulture.Items.AddRange(new object[] {
            "fr-CA",
            "en-CA"});
            this.cmbCulture.Location = new System.Drawing.Point(16, 90);
            this.cmbCulture.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCulture.Name = "cmbCulture";
            this.cmbCulture.Size = new System.Drawing.Size(119, 24);
            this.cmbCulture.TabIndex = 22;
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(15, 159);
            this.txtSerial.Margin = new System.Windows.Forms.Padding(4);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(423, 22);
            this.txtSerial.TabIndex = 24;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(11, 139);
            this.lblSerial.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(96, 17);
            this.lblSerial.TabIndex = 23;
            this.lblSerial.Text = "Serial number";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(13, 69);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(72, 17);
            this.lblLanguage.TabIndex = 25;
            this.lblLanguage.Text = "Language";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 423);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.cmbCulture);
            this.Controls.Add(this.chkSetPassword);
            this.Controls.Add(this.lblDefaultEndPoint);
            this.Controls.Add(this.txtEndpoint);
            this.Controls.Add(this.lblEndPoint);
            this.Controls.Add(this.lnkWebSite);
            this.Controls.Add(this.btnLoadSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtApiPassword);
            this.Controls.Add(this.lblApiPassword);
            this.Controls.Add(this.txtApiUser);
            this.Controls.Add(this.lblApiUser);
            this.Controls.Add(this.chkGetNotify);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSettings";
            this.Text = "Safe Courier settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
