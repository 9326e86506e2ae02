/*
 * Shows the general access settings and writes every change straight into
 * StaticFields.AccessSettings. Those settings are two switches, one for password protection and
 * one for user management, plus an auto-logout time in milliseconds chosen with four radio
 * buttons. On Load the controls are first set from the stored values, and only then are the change
 * handlers attached, so this initial setup writes nothing back. The captions come from
 * StaticFields.TextValues and are reapplied whenever StaticEvents.TextChangedEvent fires, and
 * Dispose removes that subscription. The constructor fills a color ComboBox that stays hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    /// <summary>
    /// Allgemeine Einstellungen für die Zugriffsverwaltung
    /// </summary>
    public class SetGeneralSettings : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gB_GeneralSettings;
        private System.Windows.Forms.CheckBox chk_PasswordProtectionAllowed;
        private System.Windows.Forms.RadioButton rB_Time0;
        private System.Windows.Forms.RadioButton rB_Time3;
        private System.Windows.Forms.RadioButton rB_Time2;
        private System.Windows.Forms.RadioButton rB_Time1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lbl_ProtectedColor;
        private System.Windows.Forms.CheckBox chk_UserManagementAllowed;

        public SetGeneralSettings()
        {
            // The controls must exist before the ComboBox can be filled on the next line.
            InitializeComponent();

            // Farben des Framewiorks für geschützte (Betriebsdatenabhängige) Eingabefelder der ComboBox hinzufügen
            comboBox1.Items.AddRange(Enum.GetNames(typeof(KnownColor)));
        }

        /// <summary>
        /// Initialisierung
        /// </summary>
        private void SetGeneralSettings_Load(object sender, EventArgs e)
        {
            chk_PasswordProtectionAllowed.Checked   = StaticFields.AccessSettings.PasswordProtectionEnabled;
            chk_UserManagementAllowed.Checked       = StaticFields.AccessSettings.UserManagementnEnabled;

            // Maps the stored milliseconds onto one button: 60000 selects rB_Time0, 300000 selects
            // rB_Time1 and 600000 selects rB_Time2. Any other value, including 900000, selects
            // rB_Time3. Checking one button here clears the designer default on rB_Time1, and no
            // handler reacts yet.
            if (StaticFields.AccessSettings.Time == 60000)
                rB_Time0.Checked = true;
            else if (StaticFields.AccessSettings.Time == 300000)
                rB_Time1.Checked = true;
            else if (StaticFields.AccessSettings.Time == 600000)
                rB_Time2.Checked = true;
            else
                rB_Time3.Checked = true;

            // The handlers are attached only after the initial selection, so setting Checked above
            // does not write the loaded value straight back.
            rB_Time0.CheckedChanged += new EventHandler(rB_Time_CheckedChanged);
            rB_Time1.CheckedChanged += new EventHandler(rB_Time_CheckedChanged);
            rB_Time2.CheckedChanged += new EventHandler(rB_Time_CheckedChanged);
            rB_Time3.CheckedChanged += new EventHandler(rB_Time_CheckedChanged);

            // Attached after the two checkboxes were set from the stored values, for the same
            // reason as the radio buttons.
            chk_PasswordProtectionAllowed.CheckedChanged += new EventHandler(chk_PasswordProtectionAllowed_CheckedChanged);
            chk_UserManagementAllowed.CheckedChanged     += new EventHandler(chk_UserManagementAllowed_CheckedChanged);

            // Texte fills the captions once, and the subscription after it keeps them current on
            // later language changes.
            Texte();
            StaticEvents.TextChangedEvent += StaticEvents_TextChangedEvent;
        }

        private void StaticEvents_TextChangedEvent(object sender, EventArgs e)
        {
            // The event may be raised on another thread. BeginInvoke re-posts the call to the UI
            // thread without waiting and returns, and the second pass then finds InvokeRequired
            // false.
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
            gB_GeneralSettings.Text              = StaticFields.TextValues.cPermissions.gB_GeneralSettings;
            chk_PasswordProtectionAllowed.Text   = StaticFields.TextValues.cPermissions.chk_PasswordProtectionAllowed;
            chk_UserManagementAllowed.Text       = StaticFields.TextValues.cPermissions.chk_UserManagementAllowed;
            rB_Time0.Text                        = StaticFields.TextValues.cPermissions.rB_Time0;
            rB_Time1.Text                        = StaticFields.TextValues.cPermissions.rB_Time1;
            rB_Time2.Text                        = StaticFields.TextValues.cPermissions.rB_Time2;
            rB_Time3.Text                        = StaticFields.TextValues.cPermissions.rB_Time3;
            lbl_ProtectedColor.Text              = StaticFields.TextValues.cPermissions.lbl_ProtectedColor;
        }


        #region Anschaltzeitpunkt

        /// <summary>
        /// Each of the four buttons calls this handler, and a single click raises it twice: once
        /// for the button being cleared and once for the one being checked. Because it reads the
        /// whole group and ignores sender, both calls write the same final value. Example: clicking
        /// rB_Time2 writes 600000 both times. The else branch also covers the moment when no button
        /// is checked.
        /// </summary>
        private void rB_Time_CheckedChanged(object sender, EventArgs e)
        {
            int value;
            if (rB_Time0.Checked)
                value = 60000;
            else if (rB_Time1.Checked)
                value = 300000;
            else if (rB_Time2.Checked)
                value = 600000;
            else
                value = 900000;

            // Setting Time takes effect immediately; no separate confirm step exists in this
            // control.
            StaticFields.AccessSettings.Time = value;
        }

        #endregion Anschaltzeitpunkt


        #region Passwortschutz / Benutzerverwaltung

        private void chk_PasswordProtectionAllowed_CheckedChanged(object sender, EventArgs e)
        {
            // The new state is copied on every toggle.
            StaticFields.AccessSettings.PasswordProtectionEnabled = chk_PasswordProtectionAllowed.Checked;
        }

        private void chk_UserManagementAllowed_CheckedChanged(object sender, EventArgs e)
        {
            StaticFields.AccessSettings.UserManagementnEnabled = chk_UserManagementAllowed.Checked;
        }

        #endregion Passwortschutz / Benutzerverwaltung


        #region Komponenten

        /// <summary>
        /// Unsubscribing matters because the static event would otherwise keep this control alive
        /// and call Texte on it after disposal.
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
        /// Layout only: rB_Time1 starts checked here, and Load then replaces that with the stored
        /// choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.gB_GeneralSettings = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lbl_ProtectedColor = new System.Windows.Forms.Label();
            this.rB_Time0 = new System.Windows.Forms.RadioButton();
            this.rB_Time3 = new System.Windows.Forms.RadioButton();
            this.rB_Time2 = new System.Windows.Forms.RadioButton();
            this.rB_Time1 = new System.Windows.Forms.RadioButton();
            this.chk_PasswordProtectionAllowed = new System.Windows.Forms.CheckBox();
            this.chk_UserManagementAllowed = new System.Windows.Forms.CheckBox();
            this.gB_GeneralSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gB_GeneralSettings
            // 
            this.gB_GeneralSettings.Controls.Add(this.chk_UserManagementAllowed);
            this.gB_GeneralSettings.Controls.Add(this.comboBox1);
            this.gB_GeneralSettings.Controls.Add(this.lbl_ProtectedColor);
            this.gB_GeneralSettings.Controls.Add(this.rB_Time0);
            this.gB_GeneralSettings.Controls.Add(this.rB_Time3);
            this.gB_GeneralSettings.Controls.Add(this.rB_Time2);
            this.gB_GeneralSettings.Controls.Add(this.rB_Time1);
            this.gB_GeneralSettings.Controls.Add(this.chk_PasswordProtectionAllowed);
            this.gB_GeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gB_GeneralSettings.Location = new System.Drawing.Point(0, 0);
            this.gB_GeneralSettings.Name = "gB_GeneralSettings";
            this.gB_GeneralSettings.Size = new System.Drawing.Size(411, 150);
            this.gB_GeneralSettings.TabIndex = 0;
            this.gB_GeneralSettings.TabStop = false;
            this.gB_GeneralSettings.Text = "Allgemeine Einstellungen";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(217, 74);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 21);
            this.comboBox1.TabIndex = 22;
            this.comboBox1.Visible = false;
            // 
            // lbl_ProtectedColor
            // 
            this.lbl_ProtectedColor.AutoSize = true;
            this.lbl_ProtectedColor.Location = new System.Drawing.Point(214, 54);
            this.lbl_ProtectedColor.Name = "lbl_ProtectedColor";
            this.lbl_ProtectedColor.Size = new System.Drawing.Size(191, 13);
            this.lbl_ProtectedColor.TabIndex = 21;
            this.lbl_ProtectedColor.Text = "Hintergrundfarbe für geschützte Felder:";
            this.lbl_ProtectedColor.Visible = false;
            // 
            // rB_Time0
            // 
            this.rB_Time0.AutoSize = true;
            this.rB_Time0.Location = new System.Drawing.Point(6, 52);
            this.rB_Time0.Name = "rB_Time0";
            this.rB_Time0.Size = new System.Drawing.Size(156, 17);
            this.rB_Time0.TabIndex = 20;
            this.rB_Time0.Text = "Deaktivieren nach 1 Minute";
            this.rB_Time0.UseVisualStyleBackColor = true;
            // 
            // rB_Time3
            // 
            this.rB_Time3.AutoSize = true;
            this.rB_Time3.Location = new System.Drawing.Point(6, 121);
            this.rB_Time3.Name = "rB_Time3";
            this.rB_Time3.Size = new System.Drawing.Size(168, 17);
            this.rB_Time3.TabIndex = 19;
            this.rB_Time3.Text = "Deaktivieren nach 15 Minuten";
            this.rB_Time3.UseVisualStyleBackColor = true;
            // 
            // rB_Time2
            // 
            this.rB_Time2.AutoSize = true;
            this.rB_Time2.Location = new System.Drawing.Point(6, 98);
            this.rB_Time2.Name = "rB_Time2";
            this.rB_Time2.Size = new System.Drawing.Size(168, 17);
            this.rB_Time2.TabIndex = 18;
            this.rB_Time2.Text = "Deaktivieren nach 10 Minuten";
            this.rB_Time2.UseVisualStyleBackColor = true;
            // 
            // rB_Time1
            // 
            this.rB_Time1.AutoSize = true;
            this.rB_Time1.Checked = true;
            this.rB_Time1.Location = new System.Drawing.Point(6, 75);
            this.rB_Time1.Name = "rB_Time1";
            this.rB_Time1.Size = new System.Drawing.Size(162, 17);
            this.rB_Time1.TabIndex = 17;
            this.rB_Time1.TabStop = true;
            this.rB_Time1.Text = "Deaktivieren nach 5 Minuten";
            this.rB_Time1.UseVisualStyleBackColor = true;
            // 
            // chk_PasswordProtectionAllowed
            // 
            this.chk_PasswordProtectionAllowed.AutoSize = true;
            this.chk_PasswordProtectionAllowed.Location = new System.Drawing.Point(6, 19);
            this.chk_PasswordProtectionAllowed.Name = "chk_PasswordProtectionAllowed";
            this.chk_PasswordProtectionAllowed.Size = new System.Drawing.Size(149, 17);
            this.chk_PasswordProtectionAllowed.TabIndex = 16;
            this.chk_PasswordProtectionAllowed.Text = "Passwortschutz aktivieren";
            this.chk_PasswordProtectionAllowed.UseVisualStyleBackColor = true;
            // 
            // chk_UserManagementAllowed
            // 
            this.chk_UserManagementAllowed.AutoSize = true;
            this.chk_UserManagementAllowed.Location = new System.Drawing.Point(217, 19);
            this.chk_UserManagementAllowed.Name = "chk_UserManagementAllowed";
            this.chk_UserManagementAllowed.Size = new System.Drawing.Size(169, 17);
            this.chk_UserManagementAllowed.TabIndex = 23;
            this.chk_UserManagementAllowed.Text = "Benutzermanagement aktiviert";
            this.chk_UserManagementAllowed.UseVisualStyleBackColor = true;
            // 
            // SetGeneralSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gB_GeneralSettings);
            this.Name = "SetGeneralSettings";
            this.Size = new System.Drawing.Size(411, 150);
            this.Load += new System.EventHandler(this.SetGeneralSettings_Load);
            this.gB_GeneralSettings.ResumeLayout(false);
            this.gB_GeneralSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Komponenten

    }
}
