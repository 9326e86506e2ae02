/*
 * A small fixed, always-on-top dialog that edits one chart axis's auto-scale flag and its minimum
 * and maximum. The caller sets AxisName for the title and Settings to load the checkbox and both
 * numeric boxes. Each edit is written back into the held settings and raised through
 * DataChangedEvent with the axis name and current settings. A checkbox change applies an edit at
 * once, and a number box applies its edit when it loses focus. Closing by the user only hides the
 * window, so the same instance and its values can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.Charts
{
    public class AxisSettingsControl : Form
    {
        /// <summary>
        /// Current axis values; the handlers update this field in place and pass it out with every
        /// DataChangedEvent.
        /// </summary>
        private XYChart.AxisSettings settings; 
        private string name;
        #region Event Declaration
        public event EventHandler<DataChangedEventArgs> DataChangedEvent;
        #endregion

        public AxisSettingsControl()
        {
            InitializeComponent();
        }

        private void AxisSettingsControl_Load(object sender, EventArgs e)
        {
            // Re-applies the title from the axis name; if AxisName was never set, name is null and
            // the title shows no name.
            this.Text = "Eigenschaften " + name + "-Achse";
        }
        #region Properties
        public string AxisName
        {
            get { return name; }
            set { name = value; this.Text = "Eigenschaften " + name + "-Achse"; }
        }
        public XYChart.AxisSettings Settings
        {
            get { return settings; }
            set 
            {
                settings = value;
                // Assigning Checked raises CheckedChanged when the value differs, so loading
                // settings can itself raise DataChangedEvent before the min and max lines below
                // run.
                this.chk_AutoScale.Checked = settings.Auto;
                this.txt_Min.OnlyRead = settings.Auto;
                this.txt_Max.OnlyRead = settings.Auto;
                this.txt_Min.TextFeld = settings.min;
                this.txt_Max.TextFeld = settings.max;
                // Each box is bounded by the other's value: min 0 and max 100 give the min box an
                // upper limit of 100 and the max box a lower limit of 0.
                this.txt_Min.Max = settings.max;
                this.txt_Max.Min = settings.min;
            }
        }
        #endregion

        #region TextBox Events
        private void chk_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            settings.Auto = chk_AutoScale.Checked;
            // While auto scale is on, both limit boxes are read-only, so manual limits cannot be
            // typed.
            this.txt_Min.OnlyRead = settings.Auto;
            this.txt_Max.OnlyRead = settings.Auto;
            System.Diagnostics.Trace.WriteLine("chk_AutoScale.Checked:" + this.chk_AutoScale.Checked.ToString());
            OnDataChangedEvent(this, new DataChangedEventArgs(this.AxisName, this.Settings));
        }
        private void txt_Min_Leave(object sender, EventArgs e)
        {
            settings.min = (float)txt_Min.TextFeld;
            // The new minimum becomes the lower limit of the max box, keeping the cross-link from
            // the Settings setter current.
            this.txt_Max.Min = settings.min;
            OnDataChangedEvent(this, new DataChangedEventArgs(this.AxisName, this.Settings));
        }
        private void txt_Max_Leave(object sender, EventArgs e)
        {
            settings.max = (float)txt_Max.TextFeld;
            this.txt_Min.Max = settings.max;
            OnDataChangedEvent(this, new DataChangedEventArgs(this.AxisName, this.Settings));
        }
        #endregion

        #region Events
        private void OnDataChangedEvent(object sender, DataChangedEventArgs args)
        {
            if (DataChangedEvent != null)
            {
                DataChangedEvent(sender, args);
            }
        }
        private void AxisSettingsControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and hidden so the same instance, with its settings, can be
            // shown again; an application exit or shutdown closes it.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region EventArgs
        public class DataChangedEventArgs : EventArgs
        {
            private string _axisName;
            private XYChart.AxisSettings _settings;

            public DataChangedEventArgs(string AxisName, XYChart.AxisSettings Settings)
            {
                _axisName = AxisName;
                _settings = Settings;
            }
            public string AxisName
            {
                get { return _axisName; }
            }
            public XYChart.AxisSettings Settings
            {
                get { return _settings; }
            }
        }
        #endregion

        #region Designer generated Code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_Min;
        private System.Windows.Forms.Label lbl_Max;
        private Dorlario.HoningHMI.Controls.newTextBox txt_Max;
        private Dorlario.HoningHMI.Controls.newTextBox txt_Min;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.CheckBox chk_AutoScale;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both numeric boxes start with limits of -9999999 to 9999999 and three decimals; the
        /// Settings setter later replaces the value and one limit of each.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Min = new System.Windows.Forms.Label();
            this.lbl_Max = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.chk_AutoScale = new System.Windows.Forms.CheckBox();
            this.txt_Min = new Dorlario.HoningHMI.Controls.newTextBox();
            this.txt_Max = new Dorlario.HoningHMI.Controls.newTextBox();
            this.SuspendLayout();
            // 
            // lbl_Min
            // 
            this.lbl_Min.AutoSize = true;
            this.lbl_Min.Location = new System.Drawing.Point(12, 38);
            this.lbl_Min.Name = "lbl_Min";
            this.lbl_Min.Size = new System.Drawing.Size(51, 13);
            this.lbl_Min.TabIndex = 0;
            this.lbl_Min.Text = "Minimum:";
            // 
            // lbl_Max
            // 
            this.lbl_Max.AutoSize = true;
            this.lbl_Max.Location = new System.Drawing.Point(12, 66);
            this.lbl_Max.Name = "lbl_Max";
            this.lbl_Max.Size = new System.Drawing.Size(54, 13);
            this.lbl_Max.TabIndex = 1;
            this.lbl_Max.Text = "Maximum:";
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(165, 213);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "Schließen";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // chk_AutoScale
            // 
            this.chk_AutoScale.AutoSize = true;
            this.chk_AutoScale.Location = new System.Drawing.Point(15, 12);
            this.chk_AutoScale.Name = "chk_AutoScale";
            this.chk_AutoScale.Size = new System.Drawing.Size(101, 17);
            this.chk_AutoScale.TabIndex = 6;
            this.chk_AutoScale.Text = "Auto Skalierung";
            this.chk_AutoScale.UseVisualStyleBackColor = true;
            this.chk_AutoScale.CheckedChanged += new System.EventHandler(this.chk_AutoScale_CheckedChanged);
            // 
            // txt_Min
            // 
            this.txt_Min.AdminAllow = true;
            this.txt_Min.Axisname = Dorlario.HoningHMI.Controls.newTextBox.AxisName.None;
            this.txt_Min.BackColor = System.Drawing.Color.Red;
            this.txt_Min.Datentyp = Dorlario.HoningHMI.Controls.newTextBox.DataType.Double;
            this.txt_Min.EmptyColor = System.Drawing.Color.Red;
            this.txt_Min.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.txt_Min.ForeColor = System.Drawing.Color.Black;
            this.txt_Min.IsOpc = false;
            this.txt_Min.Location = new System.Drawing.Point(104, 33);
            this.txt_Min.Max = 9999999D;
            this.txt_Min.Min = -9999999D;
            this.txt_Min.Nachkommastellen = 3;
            this.txt_Min.Name = "txt_Min";
            this.txt_Min.OnlyRead = false;
            this.txt_Min.Size = new System.Drawing.Size(66, 22);
            this.txt_Min.TabIndex = 3;
            this.txt_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Min.TextFeld = ((System.Object)(98989.98989D));
            this.txt_Min.UserManagementAccessNormalTolerances = Dorlario.HoningHMI.Controls.newTextBox.UserManagementAccounts.Production;
            this.txt_Min.UserManagementAllowed = false;
            this.txt_Min.Leave += new System.EventHandler(this.txt_Min_Leave);
            // 
            // txt_Max
            // 
            this.txt_Max.AdminAllow = true;
            this.txt_Max.Axisname = Dorlario.HoningHMI.Controls.newTextBox.AxisName.None;
            this.txt_Max.BackColor = System.Drawing.Color.Red;
            this.txt_Max.Datentyp = Dorlario.HoningHMI.Controls.newTextBox.DataType.Double;
            this.txt_Max.EmptyColor = System.Drawing.Color.Red;
            this.txt_Max.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.txt_Max.ForeColor = System.Drawing.Color.Black;
            this.txt_Max.IsOpc = false;
            this.txt_Max.Location = new System.Drawing.Point(104, 61);
            this.txt_Max.Max = 9999999D;
            this.txt_Max.Min = -9999999D;
            this.txt_Max.Nachkommastellen = 3;
            this.txt_Max.Name = "txt_Max";
            this.txt_Max.OnlyRead = false;
            this.txt_Max.Size = new System.Drawing.Size(66, 22);
            this.txt_Max.TabIndex = 2;
            this.txt_Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Max.TextFeld = ((System.Object)(98989.98989D));
            this.txt_Max.UserManagementAccessNormalTolerances = Dorlario.HoningHMI.Controls.newTextBox.UserManagementAccounts.Production;
            this.txt_Max.UserManagementAllowed = false;
            this.txt_Max.Leave += new System.EventHandler(this.txt_Max_Leave);
            // 
            // AxisSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(252, 248);
            this.Controls.Add(this.chk_AutoScale);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.txt_Min);
            this.Controls.Add(this.txt_Max);
            this.Controls.Add(this.lbl_Max);
            this.Controls.Add(this.lbl_Min);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AxisSettingsControl";
            this.ShowIcon = false;
            this.Text = "Einstellungen Achse";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AxisSettingsControl_FormClosing);
            this.Load += new System.EventHandler(this.AxisSettingsControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
