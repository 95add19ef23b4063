namespace MelviTia
{
    partial class frmSettings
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
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblCompanyId = new System.Windows.Forms.Label();
            this.txtCompanyId = new System.Windows.Forms.TextBox();
            this.btnSignIn = new System.Windows.Forms.Button();
            this.btnSignOut = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpToll = new System.Windows.Forms.GroupBox();
            this.txtTollNumber = new System.Windows.Forms.TextBox();
            this.txtTollAccessCode = new System.Windows.Forms.TextBox();
            this.ckTollDefault = new System.Windows.Forms.CheckBox();
            this.grpTollFree = new System.Windows.Forms.GroupBox();
            this.txtTollFreeNumber = new System.Windows.Forms.TextBox();
            this.txtTollFreeAccessCode = new System.Windows.Forms.TextBox();
            this.ckTollFreeDefault = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpToll.SuspendLayout();
            this.grpTollFree.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 15);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(92, 13);
            this.lblUserName.Text = "Email address:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(110, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(232, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(92, 13);
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(232, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblCompanyId
            // 
            this.lblCompanyId.Location = new System.Drawing.Point(12, 67);
            this.lblCompanyId.Name = "lblCompanyId";
            this.lblCompanyId.Size = new System.Drawing.Size(92, 13);
            this.lblCompanyId.Text = "Company ID:";
            // 
            // txtCompanyId
            // 
            this.txtCompanyId.Location = new System.Drawing.Point(110, 64);
            this.txtCompanyId.Name = "txtCompanyId";
            this.txtCompanyId.Size = new System.Drawing.Size(232, 20);
            this.txtCompanyId.TabIndex = 2;
            // 
            // btnSignIn
            // 
            this.btnSignIn.Location = new System.Drawing.Point(110, 92);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(80, 25);
            this.btnSignIn.TabIndex = 3;
            this.btnSignIn.Text = "Sign In";
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // btnSignOut
            // 
            this.btnSignOut.Location = new System.Drawing.Point(196, 92);
            this.btnSignOut.Name = "btnSignOut";
            this.btnSignOut.Size = new System.Drawing.Size(80, 25);
            this.btnSignOut.TabIndex = 4;
            this.btnSignOut.Text = "Sign Out";
            this.btnSignOut.Click += new System.EventHandler(this.btnSignOut_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 126);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(330, 13);
            this.lblStatus.Text = "Not signed in.";
            // 
            // grpToll
            // 
            this.grpToll.Controls.Add(this.txtTollNumber);
            this.grpToll.Controls.Add(this.txtTollAccessCode);
            this.grpToll.Controls.Add(this.ckTollDefault);
            this.grpToll.Location = new System.Drawing.Point(12, 148);
            this.grpToll.Name = "grpToll";
            this.grpToll.Size = new System.Drawing.Size(330, 74);
            this.grpToll.TabIndex = 5;
            this.grpToll.Text = "Standard (Toll)";
            this.grpToll.Visible = false;
            // 
            // txtTollNumber
            // 
            this.txtTollNumber.Location = new System.Drawing.Point(10, 20);
            this.txtTollNumber.Name = "txtTollNumber";
            this.txtTollNumber.ReadOnly = true;
            this.txtTollNumber.Size = new System.Drawing.Size(150, 20);
            // 
            // txtTollAccessCode
            // 
            this.txtTollAccessCode.Location = new System.Drawing.Point(170, 20);
            this.txtTollAccessCode.Name = "txtTollAccessCode";
            this.txtTollAccessCode.ReadOnly = true;
            this.txtTollAccessCode.Size = new System.Drawing.Size(150, 20);
            // 
            // ckTollDefault
            // 
            this.ckTollDefault.Location = new System.Drawing.Point(10, 48);
            this.ckTollDefault.Name = "ckTollDefault";
            this.ckTollDefault.Size = new System.Drawing.Size(150, 17);
            this.ckTollDefault.Text = "Use as default";
            // 
            // grpTollFree
            // 
            this.grpTollFree.Controls.Add(this.txtTollFreeNumber);
            this.grpTollFree.Controls.Add(this.txtTollFreeAccessCode);
            this.grpTollFree.Controls.Add(this.ckTollFreeDefault);
            this.grpTollFree.Location = new System.Drawing.Point(12, 228);
            this.grpTollFree.Name = "grpTollFree";
            this.grpTollFree.Size = new System.Drawing.Size(330, 74);
            this.grpTollFree.TabIndex = 6;
            this.grpTollFree.Text = "Premium (Toll Free)";
            this.grpTollFree.Visible = false;
            // 
            // txtTollFreeNumber
            // 
            this.txtTollFreeNumber.Location = new System.Drawing.Point(10, 20);
            this.txtTollFreeNumber.Name = "txtTollFreeNumber";
            this.txtTollFreeNumber.ReadOnly = true;
            this.txtTollFreeNumber.Size = new System.Drawing.Size(150, 20);
            // 
            // txtTollFreeAccessCode
            // 
            this.txtTollFreeAccessCode.Location = new System.Drawing.Point(170, 20);
            this.txtTollFreeAccessCode.Name = "txtTollFreeAccessCode";
            this.txtTollFreeAccessCode.ReadOnly = true;
            this.txtTollFreeAccessCode.Size = new System.Drawing.Size(150, 20);
            // 
            // ckTollFreeDefault
            // 
            this.ckTollFreeDefault.Location = new System.Drawing.Point(10, 48);
            this.ckTollFreeDefault.Name = "ckTollFreeDefault";
            this.ckTollFreeDefault.Size = new System.Drawing.Size(150, 17);
            this.ckTollFreeDefault.Text = "Use as default";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(262, 312);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSignIn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(354, 349);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpTollFree);
            this.Controls.Add(this.grpToll);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSignOut);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.txtCompanyId);
            this.Controls.Add(this.lblCompanyId);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.Text = "Settings";
            this.grpToll.ResumeLayout(false);
            this.grpToll.PerformLayout();
            this.grpTollFree.ResumeLayout(false);
            this.grpTollFree.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblCompanyId;
        private System.Windows.Forms.TextBox txtCompanyId;
        private System.Windows.Forms.Button btnSignIn;
        private System.Windows.Forms.Button btnSignOut;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox grpToll;
        private System.Windows.Forms.TextBox txtTollNumber;
        private System.Windows.Forms.TextBox txtTollAccessCode;
        private System.Windows.Forms.CheckBox ckTollDefault;
        private System.Windows.Forms.GroupBox grpTollFree;
        private System.Windows.Forms.TextBox txtTollFreeNumber;
        private System.Windows.Forms.TextBox txtTollFreeAccessCode;
        private System.Windows.Forms.CheckBox ckTollFreeDefault;
        private System.Windows.Forms.Button btnClose;
    }
}
