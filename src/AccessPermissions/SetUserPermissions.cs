/*
 * Shows the shared list of users with their rights (StaticFields.AccessSettings.ProtectionLevels)
 * in a grid and lets the operator add, edit and delete entries through UserSettingsForm dialogs,
 * saving the settings after each accepted change. The grid is bound to the list only in Load,
 * through a BindingSource, so that adds and removes pass through to the shared list. Captions come
 * from StaticFields.TextValues and are reapplied whenever the static TextChangedEvent fires; the
 * designer's Dispose unbinds the list and removes that subscription again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    public partial class SetUserPermissions : UserControl
    {
        /// <summary>
        /// Sits between the shared list and the grid, so an Add or Remove made through it changes
        /// both the list and the visible rows.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();

        public SetUserPermissions()
        {
            InitializeComponent();
        }

        private void SetUserPermissions_Load(object sender, EventArgs e)
        {
            bindingSource.DataSource = StaticFields.AccessSettings.ProtectionLevels;
            dataGridView1.DataSource = bindingSource;
            this.Texte();
            // A static event holds a reference to this instance until the designer's Dispose
            // unsubscribes it.
            StaticEvents.TextChangedEvent += StaticEvents_TextChangedEvent;
        }

        void StaticEvents_TextChangedEvent(object sender, EventArgs e)
        {
            // The text event can come from another thread; BeginInvoke queues this same handler on
            // the UI thread without waiting, and the return keeps the captions from being set
            // off-thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<EventArgs>(StaticEvents_TextChangedEvent), sender, e);
                return;
            }

            this.Texte();
        }

        public void Texte()
        {
            gB_SetUserPermissions.Text = StaticFields.TextValues.cPermissions.gB_SetUserPermissions;
            btn_New.Text = StaticFields.TextValues.cPermissions.btn_New;
            btn_Properties.Text = StaticFields.TextValues.cPermissions.btn_Properties;
            btn_Delete.Text = StaticFields.TextValues.cPermissions.btn_Delete;

            // Columns are matched by Name, so only the user-name and rights headers are
            // translated; the hidden password and description columns keep their blank headers.
            for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
            {
                if (this.dataGridView1.Columns[i].Name == col_UserName.Name)
                {
                    this.dataGridView1.Columns[i].HeaderText = StaticFields.TextValues.cPermissions.dataGridView1_Username;
                }
                else if (this.dataGridView1.Columns[i].Name == col_Rights.Name)
                {
                    this.dataGridView1.Columns[i].HeaderText = StaticFields.TextValues.cPermissions.dataGridView1_Rights;
                }
            }
        }

        private void btn_New_Click(object sender, EventArgs e)
        {
            UserSettingsForm uS = new UserSettingsForm(null);

            if (uS.ShowDialog() == DialogResult.OK)
            {
                // Adding through the binding source appends the new user to the shared list and
                // shows it as a row; Save then persists the settings.
                bindingSource.Add(uS.GetUser());
                StaticFields.AccessSettings.Save();
            }
            // Modal forms are not disposed when they close, so the dialog is disposed here after
            // either result.
            uS.Dispose();
        }

        private void btn_Properties_Click(object sender, EventArgs e)
        {
            // The grid allows one full-row selection at most; with no row selected the button does
            // nothing.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // The bound list item itself is handed to the dialog, not a copy made here.
                UserSettingsForm uS = new UserSettingsForm((ProtectionLevel)dataGridView1.SelectedRows[0].DataBoundItem);

                if (uS.ShowDialog() == DialogResult.OK)
                {
                    uS.GetUser();
                    StaticFields.AccessSettings.Save();
                }
                uS.Dispose();
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(string.Format("Soll der Benutzer {0} wirklich gelöscht werden?", ((ProtectionLevel)dataGridView1.SelectedRows[0].DataBoundItem).UserName), "Achtung:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // Removed through the binding source, the item leaves the shared list and its
                    // row, and the list is then saved.
                    bindingSource.Remove(dataGridView1.SelectedRows[0].DataBoundItem);
                    StaticFields.AccessSettings.Save();
                }
            }
        }
    }
}
