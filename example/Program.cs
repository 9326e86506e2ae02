/*
 * Builds one demonstration window that hosts the library's chart, input, message, grid and login
 * controls and keeps the charts moving. The constructor lays everything out at fixed pixel
 * positions and starts a 200 ms timer last. Each tick advances the shared x and appends one point
 * to both series and one sample to the logic chart. The login button casts the selected list entry
 * back to a ProtectionLevel. It passes that level's rights to StaticFields only when the typed
 * password, put into stored form by CryptoLib, matches the level's password.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorlario.HoningHMI.Controls.AccessPermissions;
using Dorlario.HoningHMI.Controls.Charts;
using Dorlario.HoningHMI.Controls.MessageHandling;

namespace Dorlario.HoningHMI.Controls.Example
{
    /// <summary>
    /// The host's part: one screen with every control of the library.
    /// </summary>
    public class MainForm : Form
    {
        private XYChart xyChart = new XYChart();
        private LogicTimeChart logicTimeChart = new LogicTimeChart();
        private ChartData sine = new ChartData { Name = "Sine", ChartColor = Color.Blue };
        private ChartData ramp = new ChartData { Name = "Ramp", ChartColor = Color.Red, Second = true };
        private ComboBox cb_User = new ComboBox();
        private TextBox txt_UserPassword = new TextBox();
        private Timer t_Feed = new Timer();
        /// <summary>
        /// Advances by 0.1 per tick, which is 0.5 per second at the 200 ms interval; after 40 ticks
        /// it is about 4.0, where the ramp x % 4 falls back to about 0.
        /// </summary>
        private float x;

        public MainForm()
        {
            this.Text = "Dorlario.HoningHMI.Controls";
            this.ClientSize = new Size(1000, 700);

            this.xyChart.SetBounds(10, 10, 980, 360);
            this.xyChart.ChartTitle = "Honing";
            this.xyChart.TitleLayout = XYChart.eTitleLayout.OnTop;
            this.xyChart.ShowAxisTitles = true;
            this.xyChart.DataCollection.Add(this.sine);
            this.xyChart.DataCollection.Add(this.ramp);

            this.logicTimeChart.SetBounds(10, 380, 580, 96);
            this.logicTimeChart.Header = "Spindle on";
            this.logicTimeChart.Duration = 20000;

            FlowLayoutPanel fields = new FlowLayoutPanel { Bounds = new Rectangle(600, 380, 390, 96) };
            for (int id = 1; id <= 2; id++)
            {
                fields.Controls.Add(new Label { Text = "Field " + id, AutoSize = true });
                // IDs 1 and 2 key the fields' stored settings, which replace these Min and Max
                // values once the control is created. Nachkommastellen comes before TextFeld in
                // the initializer because the text is formatted on assignment: 12.5 * 1 shows as
                // 12.50 and 12.5 * 2 as 25.00.
                fields.Controls.Add(new newTextBox { ID = id, Nachkommastellen = 2, Min = 0, Max = 100, TextFeld = 12.5 * id, Width = 80 });
            }
            FlowLayoutControlLabel message = new FlowLayoutControlLabel { Text = "This message removes itself after 10 s" };
            fields.Controls.Add(message);
            // Ten seconds instead of the default uint.MaxValue, which would keep the message for
            // good.
            message.CallingEventArgs = new MessageEventArgs { AutoClearTimeOut = 10 };

            DataGridView grid = new DataGridView { Bounds = new Rectangle(10, 490, 580, 200), AllowUserToAddRows = false };
            DataGridViewCheckedComboBoxColumn column = new DataGridViewCheckedComboBoxColumn { HeaderText = "Tool", Width = 200 };
            ((CheckedComboBoxCell)column.CellTemplate).Items.AddRange("Honing stone", "Brush", "Gauge");
            grid.Columns.Add(column);
            grid.Rows.Add("Honing stone");
            grid.Rows.Add("Gauge");

            // User login: the host compares the password and hands the level's rights on.
            this.cb_User.SetBounds(600, 490, 150, 23);
            this.cb_User.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_User.DisplayMember = "UserName";
            // The list holds ProtectionLevel objects and DisplayMember only picks the shown text,
            // so btn_Login_Click can cast SelectedItem back.
            this.cb_User.DataSource = StaticFields.AccessSettings.ProtectionLevels;
            this.txt_UserPassword.SetBounds(760, 490, 120, 23);
            this.txt_UserPassword.PasswordChar = '*';
            Button btn_Login = new Button { Text = "Login", Bounds = new Rectangle(890, 489, 90, 25) };
            btn_Login.Click += this.btn_Login_Click;

            this.Controls.AddRange(new Control[] { this.xyChart, this.logicTimeChart, fields, grid, this.cb_User, this.txt_UserPassword, btn_Login });

            this.t_Feed.Interval = 200;
            this.t_Feed.Tick += this.t_Feed_Tick;
            this.t_Feed.Start();
        }

        private void t_Feed_Tick(object sender, EventArgs e)
        {
            this.x += 0.1f;
            this.sine.AddPoint(new PointF(this.x, (float)Math.Sin(this.x) * 5), false);
            this.ramp.AddPoint(new PointF(this.x, this.x % 4), false);
            // True while the sine is positive, for example from x = 0.1 up to about 3.1, then
            // false for the next half period.
            this.logicTimeChart.Add(Math.Sin(this.x) > 0);
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            ProtectionLevel level = (ProtectionLevel)this.cb_User.SelectedItem;
            // With an empty user list SelectedItem is null and no login takes place.
            if (level != null && CryptoLib.CryptString(this.txt_UserPassword.Text) == level.Password)
                StaticFields.Login(level.Rights);
            // Cleared after a successful and a failed attempt alike.
            this.txt_UserPassword.Text = "";
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, for the clipboard and
        /// common dialogs among others.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
