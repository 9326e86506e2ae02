using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    partial class toolStripPermissions
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StaticEvents.ProtectionStatusEvent -= StaticEvents_ProtectionStatusEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripAccessPermissions = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_ProtectionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAccessLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.cb_Protected = new System.Windows.Forms.ToolStripComboBox();
            this.cb_ProtectionLevel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripPasswordProtection = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_Password = new System.Windows.Forms.ToolStripTextBox();
            this.t_ResetProtection = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAccessPermissions});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(181, 48);
            // 
            // toolStripAccessPermissions
            // 
            this.toolStripAccessPermissions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_ProtectionSettings,
            this.toolStripSeparator1,
            this.toolStripAccessLevel,
            this.toolStripPasswordProtection});
            this.toolStripAccessPermissions.Name = "toolStripAccessPermissions";
            this.toolStripAccessPermissions.Size = new System.Drawing.Size(180, 22);
            this.toolStripAccessPermissions.Text = "Access Permissions";
            // 
            // lbl_ProtectionSettings
            // 
            this.lbl_ProtectionSettings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ProtectionSettings.Name = "lbl_ProtectionSettings";
            this.lbl_ProtectionSettings.ShortcutKeyDisplayString = "";
            this.lbl_ProtectionSettings.Size = new System.Drawing.Size(180, 22);
            this.lbl_ProtectionSettings.Text = "Access Settings";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripAccessLevel
            // 
            this.toolStripAccessLevel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cb_Protected,
            this.cb_ProtectionLevel});
            this.toolStripAccessLevel.Name = "toolStripAccessLevel";
            this.toolStripAccessLevel.Size = new System.Drawing.Size(180, 22);
            this.toolStripAccessLevel.Text = "Control Settings";
            // 
            // cb_Protected
            // 
            this.cb_Protected.Name = "cb_Protected";
            this.cb_Protected.Size = new System.Drawing.Size(121, 23);
            // 
            // cb_ProtectionLevel
            // 
            this.cb_ProtectionLevel.Name = "cb_ProtectionLevel";
            this.cb_ProtectionLevel.Size = new System.Drawing.Size(121, 23);
            // 
            // toolStripPasswordProtection
            // 
            this.toolStripPasswordProtection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txt_Password});
            this.toolStripPasswordProtection.Name = "toolStripPasswordProtection";
            this.toolStripPasswordProtection.Size = new System.Drawing.Size(180, 22);
            this.toolStripPasswordProtection.Text = "Password Login";
            // 
            // txt_Password
            // 
            this.txt_Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(100, 23);
            // 
            // t_ResetProtection
            // 
            this.t_ResetProtection.Tick += new System.EventHandler(this.t_ResetProtection_Tick);
            // 
            // toolStripPermissions
            // 
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Name = "toolStripPermissions";
            this.Size = new System.Drawing.Size(334, 205);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripPasswordProtection;
        private System.Windows.Forms.ToolStripComboBox cb_Protected;
        private System.Windows.Forms.ToolStripTextBox txt_Password;
        private System.Windows.Forms.ToolStripMenuItem lbl_ProtectionSettings;
        private System.Windows.Forms.ToolStripComboBox cb_ProtectionLevel;
        private ToolStripMenuItem toolStripAccessPermissions;
        private ToolStripMenuItem toolStripAccessLevel;
        private ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Timer t_ResetProtection;
    }
}
