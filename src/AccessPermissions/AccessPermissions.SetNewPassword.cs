/*
 * Lets the user replace the stored password by typing the old password once and the new one twice.
 * Each TextChanged recolors the boxes, green for a match and red for a mismatch, and calls
 * CheckPassword. CheckPassword enables OK when the encrypted old entry equals the stored value and
 * both new entries agree. OK then stores CryptoLib.CryptString of the new entry and resets the
 * form. With the correct old password, two fixed keywords typed into the first new box switch
 * AccessSettings.SpecialPermission on or off instead. Captions follow TextChangedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    /// <summary>
    /// Passwort setzen
    /// </summary>
    public class SetNewPassword : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txt_oldPassword;
        private System.Windows.Forms.TextBox txt_newPassword1;
        private System.Windows.Forms.TextBox txt_newPassword2;
        private System.Windows.Forms.Label lbl_PasswordOld;
        private System.Windows.Forms.Label lbl_PasswordNew;
        private System.Windows.Forms.Label lbl_PasswordNew2;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lbl_Password_OK;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gB_SetNewPassword;

        public SetNewPassword()
        {
            InitializeComponent();
            // Unlike the general settings control, the captions are set in the constructor, not on
            // Load.
            Texte();
            StaticEvents.TextChangedEvent += StaticEvents_TextChangedEvent;
        }

        private void StaticEvents_TextChangedEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<EventArgs>(StaticEvents_TextChangedEvent), sender, e);
                return;
            }
            Texte();
        }

        /// <summary>
        /// Textbelegung
        /// </summary>
        public void Texte()
        {
            gB_SetNewPassword.Text = StaticFields.TextValues.cPermissions.gB_SetNewPassword;
            lbl_PasswordOld.Text   = StaticFields.TextValues.cPermissions.lbl_PasswordOld;
            lbl_PasswordNew.Text   = StaticFields.TextValues.cPermissions.lbl_PasswordNew;
            // The repeat field reuses the caption of the first new-password label.
            lbl_PasswordNew2.Text  = StaticFields.TextValues.cPermissions.lbl_PasswordNew;
            lbl_Password_OK.Text   = StaticFields.TextValues.cPermissions.lbl_Password_OK;
            btn_OK.Text            = StaticFields.TextValues.cPermissions.btn_OK;
        }


        #region Passwort

        /// <summary>
        /// OK is only enabled after CheckPassword has accepted the old password and matching new
        /// entries. Clearing each box raises its TextChanged handler, which recolors the boxes and
        /// hides lbl_Password_OK. That is why each BackColor reset follows its clear and the
        /// success label is shown last.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            StaticFields.AccessSettings.Password = CryptoLib.CryptString(txt_newPassword1.Text);

            txt_oldPassword.Text               = "";
            txt_oldPassword.BackColor          = Color.White;
            txt_newPassword1.Text              = "";
            txt_newPassword1.BackColor         = Color.White;
            txt_newPassword2.Text              = "";
            txt_newPassword2.BackColor         = Color.White;
            lbl_Password_OK.Visible            = true;
        }

        /// <summary>
        /// Any edit hides the success message from the last change. The colour comes from comparing
        /// the typed text with the stored string minus its first three characters. Whether OK is
        /// enabled is decided separately in CheckPassword, which encrypts the entry instead.
        /// </summary>
        private void txt_oldPassword_TextChanged(object sender, EventArgs e)
        {
            lbl_Password_OK.Visible = false;

            if (StaticFields.AccessSettings.Password.Remove(0, 3) == txt_oldPassword.Text)
                txt_oldPassword.BackColor = Color.Green;
            else
                txt_oldPassword.BackColor = Color.Red;

            CheckPassword();
        }

        /// <summary>
        /// Both new-password boxes share this handler, but only the second box is coloured. Two
        /// empty boxes count as equal and turn it green.
        /// </summary>
        private void txt_newPassword_TextChanged(object sender, EventArgs e)
        {
            if (txt_newPassword1.Text == txt_newPassword2.Text)
                txt_newPassword2.BackColor = Color.Green;
            else
                txt_newPassword2.BackColor = Color.Red;

            CheckPassword();
        }

        /// <summary>
        /// Prüft, ob OK-Button freigegeben werden kann
        /// </summary>
        private void CheckPassword()
        {
            // Normale Freigabe
            if (StaticFields.AccessSettings.Password == CryptoLib.CryptString(txt_oldPassword.Text) && txt_newPassword1.Text == txt_newPassword2.Text)
                btn_OK.Enabled = true;


            // Einmalige Freigabe "spezieller Eingaben" für Entwickler, mit dem gültigen Passwort
            else if (StaticFields.AccessSettings.Password == CryptoLib.CryptString(txt_oldPassword.Text) && txt_newPassword1.Text == "Development")
            {
                // The branches are tried in order, so if both new boxes hold the same text the
                // first branch wins and the flag is not touched. In this branch btn_OK keeps
                // whatever state it had, and blue marks the second box. The flag is set on every
                // keystroke that leaves the keyword in place.
                StaticFields.AccessSettings.SpecialPermission = true;
                txt_newPassword2.BackColor = Color.Blue;
            }

            else if (StaticFields.AccessSettings.Password == CryptoLib.CryptString(txt_oldPassword.Text) && txt_newPassword1.Text == "DevelopmentOff")
            {
                // The second keyword clears the flag under the same old-password condition.
                StaticFields.AccessSettings.SpecialPermission = false;
                txt_newPassword2.BackColor = Color.Blue;
            }
            else
                btn_OK.Enabled = false;
        }

        #endregion Passwort


        #region Komponenten

        /// <summary>
        /// Removing the handler stops the static event from reaching a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StaticEvents.TextChangedEvent -= StaticEvents_TextChangedEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout only. btn_OK starts disabled, all three boxes mask their input with '*', and both
        /// new boxes share one TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_oldPassword = new System.Windows.Forms.TextBox();
            this.txt_newPassword1 = new System.Windows.Forms.TextBox();
            this.txt_newPassword2 = new System.Windows.Forms.TextBox();
            this.lbl_PasswordOld = new System.Windows.Forms.Label();
            this.lbl_PasswordNew = new System.Windows.Forms.Label();
            this.lbl_PasswordNew2 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.lbl_Password_OK = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gB_SetNewPassword = new System.Windows.Forms.GroupBox();
            this.gB_SetNewPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_oldPassword
            // 
            this.txt_oldPassword.Location = new System.Drawing.Point(108, 18);
            this.txt_oldPassword.Name = "txt_oldPassword";
            this.txt_oldPassword.PasswordChar = '*';
            this.txt_oldPassword.Size = new System.Drawing.Size(166, 20);
            this.txt_oldPassword.TabIndex = 6;
            this.txt_oldPassword.TextChanged += new System.EventHandler(this.txt_oldPassword_TextChanged);
            // 
            // txt_newPassword1
            // 
            this.txt_newPassword1.Location = new System.Drawing.Point(108, 44);
            this.txt_newPassword1.Name = "txt_newPassword1";
            this.txt_newPassword1.PasswordChar = '*';
            this.txt_newPassword1.Size = new System.Drawing.Size(166, 20);
            this.txt_newPassword1.TabIndex = 7;
            this.txt_newPassword1.TextChanged += new System.EventHandler(this.txt_newPassword_TextChanged);
            // 
            // txt_newPassword2
            // 
            this.txt_newPassword2.Location = new System.Drawing.Point(108, 70);
            this.txt_newPassword2.Name = "txt_newPassword2";
            this.txt_newPassword2.PasswordChar = '*';
            this.txt_newPassword2.Size = new System.Drawing.Size(166, 20);
            this.txt_newPassword2.TabIndex = 8;
            this.txt_newPassword2.TextChanged += new System.EventHandler(this.txt_newPassword_TextChanged);
            // 
            // lbl_PasswordOld
            // 
            this.lbl_PasswordOld.AutoSize = true;
            this.lbl_PasswordOld.Location = new System.Drawing.Point(7, 24);
            this.lbl_PasswordOld.Name = "lbl_PasswordOld";
            this.lbl_PasswordOld.Size = new System.Drawing.Size(75, 13);
            this.lbl_PasswordOld.TabIndex = 9;
            this.lbl_PasswordOld.Text = "altes Passwort";
            // 
            // lbl_PasswordNew
            // 
            this.lbl_PasswordNew.AutoSize = true;
            this.lbl_PasswordNew.Location = new System.Drawing.Point(7, 51);
            this.lbl_PasswordNew.Name = "lbl_PasswordNew";
            this.lbl_PasswordNew.Size = new System.Drawing.Size(82, 13);
            this.lbl_PasswordNew.TabIndex = 10;
            this.lbl_PasswordNew.Text = "neues Passwort";
            // 
            // lbl_PasswordNew2
            // 
            this.lbl_PasswordNew2.AutoSize = true;
            this.lbl_PasswordNew2.Location = new System.Drawing.Point(7, 77);
            this.lbl_PasswordNew2.Name = "lbl_PasswordNew2";
            this.lbl_PasswordNew2.Size = new System.Drawing.Size(82, 13);
            this.lbl_PasswordNew2.TabIndex = 11;
            this.lbl_PasswordNew2.Text = "neues Passwort";
            // 
            // btn_OK
            // 
            this.btn_OK.Enabled = false;
            this.btn_OK.Location = new System.Drawing.Point(280, 68);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 12;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lbl_Password_OK
            // 
            this.lbl_Password_OK.AutoSize = true;
            this.lbl_Password_OK.ForeColor = System.Drawing.Color.Green;
            this.lbl_Password_OK.Location = new System.Drawing.Point(105, 93);
            this.lbl_Password_OK.Name = "lbl_Password_OK";
            this.lbl_Password_OK.Size = new System.Drawing.Size(203, 13);
            this.lbl_Password_OK.TabIndex = 13;
            this.lbl_Password_OK.Text = "Neues Passwort erfolgreich übernommen!";
            this.lbl_Password_OK.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(280, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "(Standard: mtx)";
            // 
            // gB_SetNewPassword
            // 
            this.gB_SetNewPassword.Controls.Add(this.txt_oldPassword);
            this.gB_SetNewPassword.Controls.Add(this.btn_OK);
            this.gB_SetNewPassword.Controls.Add(this.txt_newPassword1);
            this.gB_SetNewPassword.Controls.Add(this.lbl_PasswordNew2);
            this.gB_SetNewPassword.Controls.Add(this.txt_newPassword2);
            this.gB_SetNewPassword.Controls.Add(this.lbl_Password_OK);
            this.gB_SetNewPassword.Controls.Add(this.lbl_PasswordOld);
            this.gB_SetNewPassword.Controls.Add(this.lbl_PasswordNew);
            this.gB_SetNewPassword.Controls.Add(this.label5);
            this.gB_SetNewPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gB_SetNewPassword.Location = new System.Drawing.Point(0, 0);
            this.gB_SetNewPassword.Name = "gB_SetNewPassword";
            this.gB_SetNewPassword.Size = new System.Drawing.Size(370, 115);
            this.gB_SetNewPassword.TabIndex = 15;
            this.gB_SetNewPassword.TabStop = false;
            this.gB_SetNewPassword.Text = "Neues Passwort setzten";
            // 
            // SetNewPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gB_SetNewPassword);
            this.MinimumSize = new System.Drawing.Size(365, 104);
            this.Name = "SetNewPassword";
            this.Size = new System.Drawing.Size(370, 115);
            this.gB_SetNewPassword.ResumeLayout(false);
            this.gB_SetNewPassword.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Komponenten
        
    }
}
