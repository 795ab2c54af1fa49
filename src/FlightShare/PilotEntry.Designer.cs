using Resources;

namespace FlightShare
{
    partial class PilotEntry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PilotEntry));
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblLoginStatus = new System.Windows.Forms.Label();
            this.lnkContactAdmin = new System.Windows.Forms.LinkLabel();
            this.lnkDonation = new System.Windows.Forms.LinkLabel();
            this.btnRegister = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font(StringTable.GetString3(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(142, 16);
            this.txtEmail.MaxLength = 40;
            this.txtEmail.Name = StringTable.GetString472();
            this.txtEmail.Size = new System.Drawing.Size(440, 26);
            this.txtEmail.TabIndex = 32;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font(StringTable.GetString3(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(12, 19);
            this.lblEmail.Name = StringTable.GetString4();
            this.lblEmail.Size = new System.Drawing.Size(124, 20);
            this.lblEmail.TabIndex = 31;
            this.lblEmail.Text = StringTable.GetString473();
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.PaleGreen;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.Font = new System.Drawing.Font(StringTable.GetString3(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(16, 52);
            this.btnLogin.Name = StringTable.GetString474();
            this.btnLogin.Size = new System.Drawing.Size(314, 36);
            this.btnLogin.TabIndex = 33;
            this.btnLogin.Text = StringTable.GetString475();
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblLoginStatus
            // 
            this.lblLoginStatus.Font = new System.Drawing.Font(StringTable.GetString3(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginStatus.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblLoginStatus.Location = new System.Drawing.Point(12, 101);
            this.lblLoginStatus.Name = StringTable.GetString64();
            this.lblLoginStatus.Size = new System.Drawing.Size(570, 72);
            this.lblLoginStatus.TabIndex = 34;
            this.lblLoginStatus.Text = StringTable.GetString476();
            this.lblLoginStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lnkContactAdmin
            // 
            this.lnkContactAdmin.AutoSize = true;
            this.lnkContactAdmin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkContactAdmin.Font = new System.Drawing.Font(StringTable.GetString3(), 12F);
            this.lnkContactAdmin.LinkColor = System.Drawing.Color.ForestGreen;
            this.lnkContactAdmin.Location = new System.Drawing.Point(12, 173);
            this.lnkContactAdmin.Name = StringTable.GetString357();
            this.lnkContactAdmin.Size = new System.Drawing.Size(71, 20);
            this.lnkContactAdmin.TabIndex = 41;
            this.lnkContactAdmin.TabStop = true;
            this.lnkContactAdmin.Text = StringTable.GetString358();
            this.lnkContactAdmin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkContactAdmin_LinkClicked);
            // 
            // lnkDonation
            // 
            this.lnkDonation.AutoSize = true;
            this.lnkDonation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkDonation.Font = new System.Drawing.Font(StringTable.GetString3(), 12F);
            this.lnkDonation.LinkColor = System.Drawing.Color.ForestGreen;
            this.lnkDonation.Location = new System.Drawing.Point(540, 173);
            this.lnkDonation.Name = StringTable.GetString477();
            this.lnkDonation.Size = new System.Drawing.Size(42, 20);
            this.lnkDonation.TabIndex = 42;
            this.lnkDonation.TabStop = true;
            this.lnkDonation.Text = StringTable.GetString390();
            this.lnkDonation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDonation_LinkClicked);
            // 
            // btnRegister
            // 
            this.btnRegister.Font = new System.Drawing.Font(StringTable.GetString3(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegister.ForeColor = System.Drawing.Color.ForestGreen;
            this.btnRegister.Location = new System.Drawing.Point(379, 55);
            this.btnRegister.Name = StringTable.GetString14();
            this.btnRegister.Size = new System.Drawing.Size(203, 33);
            this.btnRegister.TabIndex = 43;
            this.btnRegister.Text = StringTable.GetString392();
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // PilotEntry
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 204);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lnkDonation);
            this.Controls.Add(this.lnkContactAdmin);
            this.Controls.Add(this.lblLoginStatus);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString16())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString478();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString479();
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PilotEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblLoginStatus;
        private System.Windows.Forms.LinkLabel lnkContactAdmin;
        private System.Windows.Forms.LinkLabel lnkDonation;
        private System.Windows.Forms.Button btnRegister;
    }
}
