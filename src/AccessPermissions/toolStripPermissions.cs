/*
 * Provides a context menu for setting a control's protection and the level it needs, and a
 * password box for logging the whole application in. Opening the menu refreshes its captions;
 * closing it writes both box selections into ControlSettings and raises the instance event only if
 * something changed. Enter in the password box hashes the text, compares it with the stored user
 * and admin passwords, sets the static login flags, broadcasts the result through
 * StaticEvents.ProtectionStatusEvent and, on success, starts a timer that logs out again. Every
 * instance listens to that static event and enables the settings items only while an admin is
 * logged in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    public partial class toolStripPermissions : UserControl
    {
        /// <summary>
        /// Receives only non-login statuses from this instance; login statuses go to StaticEvents
        /// instead.
        /// </summary>
        internal EventHandler<ProtectionStatusEventArgs> ProtectionStatusEvent;
        /// <summary>
        /// Static, so one admin login state is shared by all instances; it decides whether their
        /// settings items are enabled.
        /// </summary>
        internal static bool PasswordAdminLoggedIn;
        /// <summary>
        /// Password login (user or admin) of the whole application; newTextBox unlocks
        /// password-protected fields from it.
        /// </summary>
        internal static bool PasswordLoggedIn;
        private BindingSource bindingSource = new BindingSource();

        private Interfaces.IAccessSettings controlSettings;
        internal Interfaces.IAccessSettings ControlSettings
        {
            get
            {
                return this.controlSettings;
            }
            set
            {
                // The boxes are moved only when they differ from the new settings; a null value
                // throws inside the try blocks and leaves both boxes as they are.
                this.controlSettings = value;

                try
                {
                    if (this.cb_Protected.SelectedItem == null || this.controlSettings.Protected != (eProtection)this.cb_Protected.SelectedItem)
                    {
                        this.cb_Protected.SelectedItem = this.controlSettings.Protected;
                    }
                }
                catch { }

                try
                {
                    // If the shared list does not report these rights as existing, the level box
                    // keeps its current selection.
                    if (StaticFields.AccessSettings.ProtectionLevels.Exists(this.controlSettings.ProtectionRights))
                    {
                        // SelectedValue is the Rights of the selected level, because ValueMember
                        // is "Rights".
                        if (this.cb_ProtectionLevel.ComboBox.SelectedValue == null || (int)this.cb_ProtectionLevel.ComboBox.SelectedValue != this.controlSettings.ProtectionRights)
                            this.cb_ProtectionLevel.ComboBox.SelectedValue = this.controlSettings.ProtectionRights;
                    }
                }
                catch { }
            }
        }

        internal ToolStripMenuItem toolStripAccessItem
        {
            get { return this.toolStripAccessPermissions; }
            // Assigning replaces only this field; the item held by contextMenuStrip stays the
            // same.
            set { this.toolStripAccessPermissions = value; }
        }

        public toolStripPermissions()
        { 
            InitializeComponent();

            // Every enum value is added boxed, which the eProtection casts in the setter and in
            // Closing depend on.
            foreach (object item in Enum.GetValues(typeof(eProtection)))
            {
                this.cb_Protected.Items.Add(item);
            }

            if (this.txt_Password.Control is TextBox)
                (this.txt_Password.Control as TextBox).PasswordChar = '*';

            bindingSource.DataSource = StaticFields.AccessSettings.ProtectionLevels ;

            // The hosted ComboBox gets this control's BindingContext so the data source binding
            // has a context to work in.
            this.cb_ProtectionLevel.ComboBox.BindingContext = this.BindingContext;

            // Users are shown by name, but the selected value is their Rights number, which
            // ControlSettings stores.
            this.cb_ProtectionLevel.ComboBox.DisplayMember = "UserName";
            this.cb_ProtectionLevel.ComboBox.ValueMember = "Rights";
            this.cb_ProtectionLevel.ComboBox.DataSource = bindingSource;

            // With an empty user list no index is set and SelectedValue stays null, which Closing
            // checks for.
            if (this.cb_ProtectionLevel.Items.Count > 0)
                this.cb_ProtectionLevel.SelectedIndex = 0;

            this.cb_Protected.SelectedItem = eProtection.NotProtected;            

            this.contextMenuStrip.Opening += this.ContextMenuStrip_Opening;
            this.contextMenuStrip.Closing += this.ContextMenuStrip_Closing;
            this.lbl_ProtectionSettings.Click += this.lbl_ProtectionSettings_Click;
            this.cb_ProtectionLevel.SelectedIndexChanged += this.cb_ProtectionLevel_SelectedIndexChanged;
            this.cb_Protected.SelectedIndexChanged += this.cb_Protected_SelectedIndexChanged;
            this.txt_Password.KeyPress += this.txt_Password_KeyPress;
            this.toolStripPasswordProtection.DropDown.PreviewKeyDown += this.txt_Password_PreviewKeyDown;
            this.txt_Password.Control.PreviewKeyDown += this.txt_Password_PreviewKeyDown;
            // Only stops the timer: a new instance leaves the login of the application as it is.
            this.t_ResetProtection.Stop();

            // Removed again in the designer's Dispose; until then the static event keeps this
            // instance reachable.
            StaticEvents.ProtectionStatusEvent +=StaticEvents_ProtectionStatusEvent;
            // A new instance takes the current admin login, so its items match those of instances
            // already open.
            this.EnableControls(PasswordAdminLoggedIn);
        }

        /// <summary>
        /// Writes the selections back and raises SettingsChanged only if at least one differs. The
        /// protection cast requires a selection; with no users the level box has none and leaves
        /// the rights as they are.
        /// </summary>
        internal void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (this.controlSettings != null)
            {
                bool anyChanged = false;

                // For example, if the box shows a level with Rights 3 and the settings hold 1, the
                // rights become 3 and the change is reported.
                if (this.cb_ProtectionLevel.ComboBox.SelectedValue != null && this.controlSettings.ProtectionRights != (int)this.cb_ProtectionLevel.ComboBox.SelectedValue)
                {
                    this.controlSettings.ProtectionRights = (int)this.cb_ProtectionLevel.ComboBox.SelectedValue;
                    anyChanged = true;
                }

                if ((eProtection)this.cb_Protected.SelectedItem != this.controlSettings.Protected)
                {
                    this.controlSettings.Protected = (eProtection)this.cb_Protected.SelectedItem;
                    anyChanged = true;
                }

                if (anyChanged)
                {
                    this.OnProtectionStatusEvent(this, new ProtectionStatusEventArgs(eChangedType.SettingsChanged));
                }
            }
        }

        internal void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Re-queued on the menu's UI thread when called from another thread.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.BeginInvoke(new EventHandler<CancelEventArgs>(this.ContextMenuStrip_Opening), sender, e);
                return;
            }
            // Clears the green or red left from the last password entry.
            this.txt_Password.BackColor = Color.White;

            this.Texte();
        }

        private void StaticEvents_ProtectionStatusEvent(object sender, ProtectionStatusEventArgs e)
        {
            // A login status from another instance ends this one's countdown: the last login's runs.
            if (sender != this && e.ChangedType == eChangedType.PasswortLogin)
                this.t_ResetProtection.Stop( );
            // OnProtectionStatusEvent sets the static flag before raising the event, so every
            // instance reads the latest login here.
            EnableControls(PasswordAdminLoggedIn);
        }

        private void t_ResetProtection_Tick(object sender, EventArgs e)
        {
            // One-shot: stopped on the first tick, then a logged-out status clears both static
            // flags in every instance.
            this.t_ResetProtection.Stop( );
            this.OnProtectionStatusEvent( this, new ProtectionStatusEventArgs( false, false, eChangedType.PasswortLogin ) );
        }

        private void lbl_ProtectionSettings_Click(object sender, EventArgs e)
        {
            // Modal dialog, disposed once it closes.
            AccessPermissionsForm aPF = new AccessPermissionsForm();
            aPF.ShowDialog();
            aPF.Dispose();
        }

        private void cb_ProtectionLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cb_Protected_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mono's menus take Enter as a click on the selected item; marked as an input key for the
        /// menu and the box, it reaches KeyPress. Used for newTextBox's menu boxes too.
        /// </summary>
        internal void txt_Password_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.IsInputKey = true;
        }

        private void txt_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') triggers the check; other keys just type into the box.
            if (e.KeyChar == '\r')
                CheckPassword();
        }

        private void Texte()
        {
            this.toolStripAccessPermissions.Text = StaticFields.TextValues.cPermissions.toolStripAccessPermissions;
            this.lbl_ProtectionSettings.Text = StaticFields.TextValues.cPermissions.lbl_ProtectionSettings;
            this.toolStripAccessLevel.Text = StaticFields.TextValues.cPermissions.toolStripAccessLevel;
            this.toolStripPasswordProtection.Text = StaticFields.TextValues.cPermissions.toolStripPasswordProtection;
        }

        private void CheckPassword()
        {
            // The entered text is hashed with CryptoLib and compared as a string with the stored
            // values; the user password is checked first, so if both stored values match, the
            // login is a user login without admin.
            string pw = StaticFields.AccessSettings.Password;
            string adminPw = StaticFields.AccessSettings.AdminPassword;
            string cryptString = CryptoLib.CryptString(this.txt_Password.Text);
            // Stopped first, so that a login starts a full countdown; a wrong entry ends every countdown.
            this.t_ResetProtection.Stop( );

            if (pw == cryptString)
            {
                this.txt_Password.BackColor = Color.Green;
                // Windows Forms timer intervals are milliseconds: a Time of 60000 logs out after
                // one minute; a value below 1 makes the Interval setter throw.
                this.t_ResetProtection.Interval = StaticFields.AccessSettings.Time;
                this.t_ResetProtection.Start( );

                this.OnProtectionStatusEvent( this, new ProtectionStatusEventArgs( true, false, eChangedType.PasswortLogin ) );
            }
            else if (adminPw == cryptString)
            {
                this.txt_Password.BackColor = Color.Green;
                this.t_ResetProtection.Interval = StaticFields.AccessSettings.Time;
                this.t_ResetProtection.Start( );

                // Only this branch sets the admin flag and with it enables the settings items.
                this.OnProtectionStatusEvent( this, new ProtectionStatusEventArgs( true, true, eChangedType.PasswortLogin ) );
            }
            else
            {
                // A wrong entry broadcasts a logged-out status.
                this.txt_Password.BackColor = Color.Red;

                this.OnProtectionStatusEvent( this, new ProtectionStatusEventArgs( false, false, eChangedType.PasswortLogin ) );
            }

            // Cleared after every check, so the entered password never stays in the box.
            this.txt_Password.Text = "";
        }
 

        private void EnableControls(bool enabled)
        {

            // In the designer the enabled state is left as designed.
            if (StaticFields.IsDesignMode(this))
            {
                return;
            }

            // The null and IsDisposed checks let this run while the items are being torn down
            // without touching disposed boxes.
            try
            {
                if (this.lbl_ProtectionSettings != null)
                {
                    this.lbl_ProtectionSettings.Enabled = enabled;
                }
                if (this.cb_Protected != null && !this.cb_Protected.IsDisposed)
                {
                    this.cb_Protected.Enabled = enabled;
                }
                if (this.cb_ProtectionLevel != null && !this.cb_ProtectionLevel.IsDisposed)
                {
                    this.cb_ProtectionLevel.Enabled = enabled;
                }
            }
            catch { }
        }       

        private void OnProtectionStatusEvent(object sender, ProtectionStatusEventArgs args)
        {
            // Login statuses are application-wide: the static flags are set before the static
            // event is raised, so handlers in every instance, this one included, see the new
            // values.
            if (args.ChangedType == eChangedType.PasswortLogin)
            {
                //gesamte Applikation meldet sich am bzw. ab
                PasswordAdminLoggedIn = args.LoggedInAdmin;
                PasswordLoggedIn = args.LoggedIn;
                if (StaticEvents.ProtectionStatusEvent != null)
                {
                    StaticEvents.ProtectionStatusEvent(sender, args);
                }
            }
            else
            {
                //Control wird geändert
                if (this.ProtectionStatusEvent != null)
                {
                    // Other status types go only to this instance's subscribers.
                    this.ProtectionStatusEvent(sender, args);
                }
            }
        }
    }
    
}
