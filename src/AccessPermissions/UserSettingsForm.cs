/*
 * Lets the operator create a user or edit one, and hands the result back as a ProtectionLevel. The
 * form is shown as a dialog whose OK and Cancel buttons close it through their DialogResult;
 * GetUser then reads the entered values. A null level means a new user. Otherwise the fields start
 * with the level's values, and the old password has to be typed again before the password changes.
 * Captions follow StaticEvents.TextChangedEvent until Dispose unsubscribes.
 */
using System;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    /// <summary>
    /// Dialog für einen neuen (level null) oder einen vorhandenen Benutzer.
    /// </summary>
    public class UserSettingsForm : Form
    {
        private ProtectionLevel level;

        public UserSettingsForm(ProtectionLevel level)
        {
            InitializeComponent();

            this.level = level;
            if (this.level != null)
            {
                this.txt_UserName.Text = this.level.UserName;
                // Rights must lie within the 0 to 65535 range of num_Rights, since NumericUpDown
                // throws when Value is set outside Minimum..Maximum.
                this.num_Rights.Value = this.level.Rights;
                this.txt_Description.Text = this.level.Description;
            }

            // Only an existing user's password asks for the old one.
            this.lbl_OldPassword.Visible = this.level != null;
            this.txt_OldPassword.Visible = this.level != null;

            this.Texte();
            StaticEvents.TextChangedEvent += this.StaticEvents_TextChangedEvent;
        }

        private void StaticEvents_TextChangedEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Reposts the call to the UI thread when the event comes from another thread.
                this.BeginInvoke(new EventHandler<EventArgs>(this.StaticEvents_TextChangedEvent), sender, e);
                return;
            }
            this.Texte();
        }

        /// <summary>
        /// Textbelegung
        /// </summary>
        public void Texte()
        {
            this.Text = this.level == null ? StaticFields.TextValues.cPermissions.TitleNewUser : StaticFields.TextValues.cPermissions.TitleChangeUser;
            this.lbl_UserName.Text = StaticFields.TextValues.cPermissions.lbl_UserName;
            this.lbl_Password.Text = StaticFields.TextValues.cPermissions.lbl_Password;
            this.lbl_OldPassword.Text = StaticFields.TextValues.cPermissions.lbl_OldPassword;
            this.lbl_Rights.Text = StaticFields.TextValues.cPermissions.lbl_Rights;
            this.lbl_Description.Text = StaticFields.TextValues.cPermissions.lbl_Description;
            this.btn_OK.Text = StaticFields.TextValues.cPermissions.btn_OK;
            this.btn_Cancel.Text = StaticFields.TextValues.cPermissions.btn_Cancel;
        }

        /// <summary>
        /// A new user, or the given one with the entered values written into it. Its password
        /// changes only when the old password was entered.
        /// </summary>
        public ProtectionLevel GetUser()
        {
            // For an existing user this is the very object passed to the constructor, so its
            // fields are changed in place rather than on a copy.
            ProtectionLevel user = this.level ?? new ProtectionLevel();

            // A new user always gets the typed password, an empty one included. An existing user
            // keeps the stored password unless the old-password box matches it. With a stored
            // CryptString of abc, typing abc there applies the new text. Typing abd leaves
            // Password as it was, while name, rights and description are still taken over.
            if (this.level == null || this.level.Password == CryptoLib.CryptString(this.txt_OldPassword.Text))
                user.Password = CryptoLib.CryptString(this.txt_Password.Text);

            user.UserName = this.txt_UserName.Text;
            user.Rights = (int)this.num_Rights.Value;
            user.Description = this.txt_Description.Text;
            return user;
        }

        #region Komponenten
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Label lbl_OldPassword;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.Label lbl_Rights;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.TextBox txt_OldPassword;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.NumericUpDown num_Rights;
        private System.Windows.Forms.TextBox txt_Description;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StaticEvents.TextChangedEvent -= this.StaticEvents_TextChangedEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons carry a DialogResult, so a click closes a modal display without any Click
        /// handler; AcceptButton and CancelButton map Enter and Escape onto them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_OldPassword = new System.Windows.Forms.Label();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.lbl_Rights = new System.Windows.Forms.Label();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.txt_OldPassword = new System.Windows.Forms.TextBox();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.num_Rights = new System.Windows.Forms.NumericUpDown();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_Rights)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new System.Drawing.Point(12, 15);
            this.lbl_UserName.Name = "lbl_UserName";
            // 
            // lbl_OldPassword
            // 
            this.lbl_OldPassword.AutoSize = true;
            this.lbl_OldPassword.Location = new System.Drawing.Point(12, 41);
            this.lbl_OldPassword.Name = "lbl_OldPassword";
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(12, 67);
            this.lbl_Password.Name = "lbl_Password";
            // 
            // lbl_Rights
            // 
            this.lbl_Rights.AutoSize = true;
            this.lbl_Rights.Location = new System.Drawing.Point(12, 93);
            this.lbl_Rights.Name = "lbl_Rights";
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Location = new System.Drawing.Point(12, 119);
            this.lbl_Description.Name = "lbl_Description";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(108, 12);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(166, 20);
            this.txt_UserName.TabIndex = 0;
            // 
            // txt_OldPassword
            // 
            this.txt_OldPassword.Location = new System.Drawing.Point(108, 38);
            this.txt_OldPassword.Name = "txt_OldPassword";
            this.txt_OldPassword.PasswordChar = '*';
            this.txt_OldPassword.Size = new System.Drawing.Size(166, 20);
            this.txt_OldPassword.TabIndex = 1;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(108, 64);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(166, 20);
            this.txt_Password.TabIndex = 2;
            // 
            // num_Rights
            // 
            this.num_Rights.Location = new System.Drawing.Point(108, 90);
            this.num_Rights.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.num_Rights.Name = "num_Rights";
            this.num_Rights.Size = new System.Drawing.Size(166, 20);
            this.num_Rights.TabIndex = 3;
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(108, 116);
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(166, 20);
            this.txt_Description.TabIndex = 4;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(118, 148);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(199, 148);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // UserSettingsForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(286, 183);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.lbl_OldPassword);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.lbl_Rights);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.txt_UserName);
            this.Controls.Add(this.txt_OldPassword);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.num_Rights);
            this.Controls.Add(this.txt_Description);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.num_Rights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Komponenten
    }
}
