/*
 * Shows the three access settings pages on tabs under one OK button that only closes the dialog.
 * Captions come from StaticFields.TextValues and are applied once the controls exist, then again
 * on every StaticEvents.TextChangedEvent. Dispose drops that subscription, because the static
 * event would otherwise keep a reference to the closed form.
 */
using System;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    /// <summary>
    /// Einstellungen der Zugriffsverwaltung: allgemein, Passwort, Benutzer. Die Seiten speichern
    /// jede Änderung selbst.
    /// </summary>
    public class AccessPermissionsForm : Form
    {
        public AccessPermissionsForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the tabs and the button
            // created there.
            this.Texte();
            StaticEvents.TextChangedEvent += this.StaticEvents_TextChangedEvent;
        }

        private void StaticEvents_TextChangedEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // The event can arrive on another thread, so the call is reposted to the form's UI
                // thread and returns. Texte then touches the controls only on that thread.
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
            this.Text = StaticFields.TextValues.cPermissions.lbl_ProtectionSettings;
            this.tab_General.Text = StaticFields.TextValues.cPermissions.tab_General;
            this.tab_Password.Text = StaticFields.TextValues.cPermissions.tab_Password;
            this.tab_User.Text = StaticFields.TextValues.cPermissions.tab_User;
            this.btn_OK.Text = StaticFields.TextValues.cPermissions.btn_OK;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Komponenten
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tab_General;
        private System.Windows.Forms.TabPage tab_Password;
        private System.Windows.Forms.TabPage tab_User;
        private SetGeneralSettings setGeneralSettings;
        private SetNewPassword setNewPassword;
        private SetUserPermissions setUserPermissions;
        private System.Windows.Forms.Button btn_OK;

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
        /// The OK button is also the AcceptButton, so Enter runs btn_OK_Click as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tab_General = new System.Windows.Forms.TabPage();
            this.tab_Password = new System.Windows.Forms.TabPage();
            this.tab_User = new System.Windows.Forms.TabPage();
            this.setGeneralSettings = new SetGeneralSettings();
            this.setNewPassword = new SetNewPassword();
            this.setUserPermissions = new SetUserPermissions();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tab_General);
            this.tabControl.Controls.Add(this.tab_Password);
            this.tabControl.Controls.Add(this.tab_User);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(570, 250);
            this.tabControl.TabIndex = 0;
            // 
            // tab_General
            // 
            this.tab_General.Controls.Add(this.setGeneralSettings);
            this.tab_General.Name = "tab_General";
            this.tab_General.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tab_Password
            // 
            this.tab_Password.Controls.Add(this.setNewPassword);
            this.tab_Password.Name = "tab_Password";
            this.tab_Password.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tab_User
            // 
            this.tab_User.Controls.Add(this.setUserPermissions);
            this.tab_User.Name = "tab_User";
            this.tab_User.Padding = new System.Windows.Forms.Padding(3);
            // 
            // setGeneralSettings
            // 
            this.setGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setGeneralSettings.Name = "setGeneralSettings";
            // 
            // setNewPassword
            // 
            this.setNewPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setNewPassword.Name = "setNewPassword";
            // 
            // setUserPermissions
            // 
            this.setUserPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setUserPermissions.Name = "setUserPermissions";
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(507, 268);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // AccessPermissionsForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 303);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessPermissionsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Komponenten
    }
}
