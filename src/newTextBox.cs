/*
 * Numeric text box that keeps its value as a nullable double and formats it with a fixed number of
 * decimals. Typed input is clamped to Min..Max when focus leaves. Limits and protection live in
 * one Tolerances object handed to an embedded toolStripPermissions, whose Access Permissions item
 * joins this field's context menu. A field with a nonzero ID loads stored settings on creation and
 * writes them back through StaticFields.ControlSettings.Set after a limit is entered or its
 * permissions report a change. CheckPermissions combines OnlyRead and protection into ReadOnly,
 * the tolerance menu and the background, and runs again on every library-wide protection event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorlario.HoningHMI.Controls.AccessPermissions;
using Dorlario.HoningHMI.Controls.Interfaces;

namespace Dorlario.HoningHMI.Controls
{
    /// <summary>
    /// Numeric input field with limits, a context menu and access protection. A field with an ID
    /// keeps its settings in StaticFields.ControlSettings.
    /// </summary>
    public class newTextBox : TextBox
    {
        public enum AxisName { None }
        public enum DataType { Double }
        public enum UserManagementAccounts { Production }

        /// <summary>
        /// The field's own settings; ControlSettings copies them.
        /// </summary>
        public class Tolerances : IControlSettings, IAccessSettings
        {
            public int ID { get; set; }
            /// <summary>
            /// These extreme defaults make the clamp in OnLeave change nothing until real limits
            /// are set.
            /// </summary>
            public double Min { get; set; } = double.MinValue;
            public double Max { get; set; } = double.MaxValue;
            public eProtection Protected { get; set; }
            /// <summary>
            /// Required rights as bits of ProtectionLevel.Rights; the default asks for the lowest
            /// bit.
            /// </summary>
            public int ProtectionRights { get; set; } = 1;
        }

        private Tolerances tolerances = new Tolerances();
        private toolStripPermissions permissions = new toolStripPermissions();
        /// <summary>
        /// Null until a value is given; OnLeave restores it when the typed text is not a number.
        /// </summary>
        private double? value;
        private bool onlyRead;
        /// <summary>
        /// Set only by CheckPermissions. ReadOnly is the OR of this and onlyRead, so clearing
        /// OnlyRead does not unlock a protected field.
        /// </summary>
        private bool locked;

        public newTextBox()
        {
            InitializeComponent();
            // Mono gives every TextBox a ContextMenu of its own, which would cover this one.
            this.ContextMenu = null;

            // The Access Permissions item of the embedded toolStripPermissions moves to this menu
            // (Mono leaves an added item in its old menu, so it is taken out first).
            this.permissions.ContextMenuStrip.Items.Remove(this.permissions.toolStripAccessItem);
            this.contextMenuStrip.Items.Add(this.permissions.toolStripAccessItem);
            // Opening and Closing of this menu are passed to the handlers of permissions, since
            // the moved item is now shown here rather than in its own menu.
            this.contextMenuStrip.Opening += this.permissions.ContextMenuStrip_Opening;
            this.contextMenuStrip.Closing += this.permissions.ContextMenuStrip_Closing;
            this.permissions.ControlSettings = this.tolerances;
            this.permissions.ProtectionStatusEvent += this.permissions_ProtectionStatusEvent;
            this.toolStripTolerances.DropDown.PreviewKeyDown += this.permissions.txt_Password_PreviewKeyDown;
            this.txt_ChangeMinValue.Control.PreviewKeyDown += this.permissions.txt_Password_PreviewKeyDown;
            this.txt_ChangeMaxValue.Control.PreviewKeyDown += this.permissions.txt_Password_PreviewKeyDown;

            this.Texte();
            StaticEvents.TextChangedEvent += this.StaticEvents_TextChangedEvent;
            StaticEvents.ProtectionStatusEvent += this.StaticEvents_ProtectionStatusEvent;
            // Runs last so the field starts with the right ReadOnly state and colour;
            // OnCreateControl repeats it after loading stored settings.
            this.CheckPermissions();
        }

        #region Properties
        public bool AdminAllow { get; set; }
        public AxisName Axisname { get; set; }
        public DataType Datentyp { get; set; }
        public bool IsOpc { get; set; }
        public UserManagementAccounts UserManagementAccessNormalTolerances { get; set; }
        public bool UserManagementAllowed { get; set; }
        /// <summary>
        /// Read only when a value is formatted, so 2 turns 12.5 into 12.50. Changing it later
        /// leaves the current text as it is until the next SetValue.
        /// </summary>
        public int Nachkommastellen { get; set; } = 2;
        public Color EmptyColor { get; set; } = Color.Red;

        /// <summary>
        /// Key of the field's settings in StaticFields.ControlSettings; 0 keeps them to the field.
        /// </summary>
        public int ID
        {
            get { return this.tolerances.ID; }
            set { this.tolerances.ID = value; }
        }

        public double Min
        {
            get { return this.tolerances.Min; }
            // Setting a limit neither clamps the current value nor stores it; the clamp happens on
            // the next OnLeave.
            set { this.tolerances.Min = value; }
        }

        public double Max
        {
            get { return this.tolerances.Max; }
            set { this.tolerances.Max = value; }
        }

        public bool OnlyRead
        {
            get { return this.onlyRead; }
            set { this.onlyRead = value; this.CheckPermissions(); }
        }

        /// <summary>
        /// The value as a number, shown with Nachkommastellen decimals; null while none was given.
        /// </summary>
        [Browsable(false)]
        public dynamic TextFeld
        {
            get { return this.value; }
            set { this.SetValue(Convert.ToDouble((object)value)); }
        }
        #endregion

        #region Wert
        private void SetValue(double newValue)
        {
            this.value = newValue;
            this.Text = newValue.ToString("F" + this.Nachkommastellen);
        }

        /// <summary>
        /// Takes the typed text before the Leave handlers run: a number is capped to Min..Max, any
        /// other text brings back the last value.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            double typed;
            // Parsing uses the current culture. With Min 0 and Max 100, typing 150 gives 100.00
            // and typing -3 gives 0.00. Max is applied last, so the result is Max when Min exceeds
            // it: with Min 10 and Max 5, typing 7 gives 5.
            if (double.TryParse(this.Text, out typed))
                this.SetValue(Math.Min(Math.Max(typed, this.Min), this.Max));
            else if (this.value.HasValue)
                this.SetValue(this.value.Value);
            else
                this.Text = "";

            // Called after the text is formatted, so Leave handlers see the clamped value.
            base.OnLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Keeps the background in step with each edit, so emptying the field switches to
            // EmptyColor unless the field is locked.
            this.SetBackColor();
            base.OnTextChanged(e);
        }
        #endregion

        #region Einstellungen
        /// <summary>
        /// A field with an ID takes its stored settings once it is created.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // ID has to be set before the control is created. Settings stored under it then
            // override the Min, Max and protection given by the host, as with IDs 1 and 2 in the
            // demo.
            ControlSettings stored = this.ID == 0 ? null : StaticFields.ControlSettings.Query(this.ID);
            if (stored != null)
            {
                this.tolerances.Min = stored.Min;
                this.tolerances.Max = stored.Max;
                this.tolerances.Protected = stored.Protected;
                this.tolerances.ProtectionRights = stored.ProtectionRights;
                this.permissions.ControlSettings = this.tolerances;
            }
            this.CheckPermissions();
        }

        private void StoreSettings()
        {
            if (this.ID != 0)
                StaticFields.ControlSettings.Set(new ControlSettings(this.tolerances));
        }

        private void permissions_ProtectionStatusEvent(object sender, ProtectionStatusEventArgs e)
        {
            // Stores first, so the saved settings match what CheckPermissions then applies.
            this.StoreSettings();
            this.CheckPermissions();
        }

        private void txt_ChangeValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            double limit;
            // Only Enter with a number acts; other keys and unparsable text leave the limits
            // unchanged. Both text boxes share this handler, and the sender tells which limit
            // changes.
            if (e.KeyChar != '\r' || !double.TryParse(((ToolStripTextBox)sender).Text, out limit))
                return;

            if (sender == this.txt_ChangeMinValue)
                this.Min = limit;
            else
                this.Max = limit;
            this.StoreSettings();
        }
        #endregion

        #region Zugriffsschutz
        private void StaticEvents_ProtectionStatusEvent(object sender, ProtectionStatusEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Reposts the call to the UI thread, because the event can be raised from another
                // thread.
                this.BeginInvoke(new EventHandler<ProtectionStatusEventArgs>(this.StaticEvents_ProtectionStatusEvent), sender, e);
                return;
            }
            this.CheckPermissions();
        }

        /// <summary>
        /// Locks the field unless the login its protection asks for is active; the limits can only
        /// be changed while the admin is logged in.
        /// </summary>
        private void CheckPermissions()
        {
            Settings settings = StaticFields.AccessSettings;

            // SpecialPermission overrides every protection. Otherwise a password-protected field
            // is locked while password protection is on and no password login is active. A
            // user-protected field is locked while user management is on and the last login lacks
            // the required rights.
            if (settings.SpecialPermission)
                this.locked = false;
            else if (this.tolerances.Protected == eProtection.PasswordProtected)
                this.locked = settings.PasswordProtectionEnabled && !toolStripPermissions.PasswordLoggedIn;
            else if (this.tolerances.Protected == eProtection.UserProtected)
                this.locked = settings.UserManagementnEnabled && !StaticFields.LastLogInUserRights.IsSet(this.tolerances.ProtectionRights);
            else
                this.locked = false;

            this.ReadOnly = this.onlyRead || this.locked;
            // The tolerance submenu follows only the admin password login, whatever locked and
            // OnlyRead are.
            this.toolStripTolerances.Enabled = toolStripPermissions.PasswordAdminLoggedIn;
            this.SetBackColor();
        }

        private void SetBackColor()
        {
            // The lock colour wins over EmptyColor, and any protection other than password uses
            // UserProtectedColor.
            if (this.locked)
                this.BackColor = this.tolerances.Protected == eProtection.PasswordProtected ? StaticFields.PasswordProtectedColor : StaticFields.UserProtectedColor;
            else if (this.Text.Length == 0)
                this.BackColor = this.EmptyColor;
            else
                this.BackColor = SystemColors.Window;
        }
        #endregion

        #region Kontextmenü
        private void StaticEvents_TextChangedEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<EventArgs>(this.StaticEvents_TextChangedEvent), sender, e);
                return;
            }
            this.Texte();
        }

        private void Texte()
        {
            this.toolStripCut.Text = StaticFields.TextValues.cContextMenuStrip.toolStripCut;
            this.toolStripCopy.Text = StaticFields.TextValues.cContextMenuStrip.toolStripCopy;
            this.toolStripPaste.Text = StaticFields.TextValues.cContextMenuStrip.toolStripPaste;
            this.toolStripTolerances.Text = StaticFields.TextValues.cContextMenuStrip.toolStripTolerances;
            this.changeMinValue.Text = StaticFields.TextValues.cContextMenuStrip.toolStripChangeMinValue;
            this.changeMaxValue.Text = StaticFields.TextValues.cContextMenuStrip.toolStripChangeMaxValue;
        }

        private void toolStripCut_Click(object sender, EventArgs e)
        {
            this.Cut();
        }

        private void toolStripCopy_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void toolStripPaste_Click(object sender, EventArgs e)
        {
            this.Paste();
        }
        #endregion

        #region Komponenten
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripCut;
        private ToolStripMenuItem toolStripCopy;
        private ToolStripMenuItem toolStripPaste;
        private ToolStripMenuItem toolStripTolerances;
        private ToolStripMenuItem changeMinValue;
        private ToolStripTextBox txt_ChangeMinValue;
        private ToolStripMenuItem changeMaxValue;
        private ToolStripTextBox txt_ChangeMaxValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StaticEvents.TextChangedEvent -= this.StaticEvents_TextChangedEvent;
                StaticEvents.ProtectionStatusEvent -= this.StaticEvents_ProtectionStatusEvent;
                // permissions is not in components, so it is disposed here by hand. The static
                // events are left first so that they hold no reference to a disposed field.
                this.permissions.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The menu is created with components, so Dispose releases it. The min and max captions
        /// are disabled, which leaves the text boxes below them as the only inputs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTolerances = new System.Windows.Forms.ToolStripMenuItem();
            this.changeMinValue = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_ChangeMinValue = new System.Windows.Forms.ToolStripTextBox();
            this.changeMaxValue = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_ChangeMaxValue = new System.Windows.Forms.ToolStripTextBox();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCut,
            this.toolStripCopy,
            this.toolStripPaste,
            this.toolStripTolerances});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // toolStripCut
            // 
            this.toolStripCut.Name = "toolStripCut";
            this.toolStripCut.Click += new System.EventHandler(this.toolStripCut_Click);
            // 
            // toolStripCopy
            // 
            this.toolStripCopy.Name = "toolStripCopy";
            this.toolStripCopy.Click += new System.EventHandler(this.toolStripCopy_Click);
            // 
            // toolStripPaste
            // 
            this.toolStripPaste.Name = "toolStripPaste";
            this.toolStripPaste.Click += new System.EventHandler(this.toolStripPaste_Click);
            // 
            // toolStripTolerances
            // 
            this.toolStripTolerances.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeMinValue,
            this.txt_ChangeMinValue,
            this.changeMaxValue,
            this.txt_ChangeMaxValue});
            this.toolStripTolerances.Name = "toolStripTolerances";
            // 
            // changeMinValue
            // 
            this.changeMinValue.Enabled = false;
            this.changeMinValue.Name = "changeMinValue";
            // 
            // txt_ChangeMinValue
            // 
            this.txt_ChangeMinValue.Name = "txt_ChangeMinValue";
            this.txt_ChangeMinValue.Size = new System.Drawing.Size(100, 23);
            this.txt_ChangeMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ChangeValue_KeyPress);
            // 
            // changeMaxValue
            // 
            this.changeMaxValue.Enabled = false;
            this.changeMaxValue.Name = "changeMaxValue";
            // 
            // txt_ChangeMaxValue
            // 
            this.txt_ChangeMaxValue.Name = "txt_ChangeMaxValue";
            this.txt_ChangeMaxValue.Size = new System.Drawing.Size(100, 23);
            this.txt_ChangeMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ChangeValue_KeyPress);
            // 
            // newTextBox
            // 
            this.ContextMenuStrip = this.contextMenuStrip;
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
