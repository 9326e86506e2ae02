/*
 * Supplies the default English captions for the controls as public, writable string fields grouped
 * in nested classes, one group for the access-permission screens and one for the context menu. A
 * Texts object carries one instance of each group. StaticFields.TextValues holds the object in
 * use, and assigning a replacement there raises the text-changed event, so captions can be swapped
 * as a whole or edited field by field.
 */
using Dorlario.HoningHMI.Controls.Charts;

namespace Dorlario.HoningHMI.Controls
{
    public class Texts
    {
        /// <summary>
        /// Has nothing to set up; every caption comes from its field initializer.
        /// </summary>
        public Texts()
        {}

        /// <summary>
        /// Captions for tabs, buttons, general settings, password change, the user grid and the add
        /// or change user forms.
        /// </summary>
        public class ControlsAccessPermissions
        {
            
            public string tab_General = "General";
            public string tab_Password = "Password";
            public string tab_User = "User";
            public string btn_OK = "O.K.";
            public string btn_Cancel = "Cancel";
            
            public string gB_GeneralSettings = "General settings";
            public string chk_PasswordProtectionAllowed = "Password protection active";
            public string chk_UserManagementAllowed = "Usermanagement active";
            /// <summary>
            /// The digit after rB_Time follows the order of the timeouts: 1, 5, 10 and 15 minutes.
            /// </summary>
            public string rB_Time0 = "Deactivated after 1 minute";
            public string rB_Time1 = "Deactivated after 5 minutes";
            public string rB_Time2 = "Deactivated after 10 minutes";
            public string rB_Time3 = "Deactivated after 15 minutes";
            public string lbl_ProtectedColor = "Backgroundcolor of proteced fields";

            public string gB_SetNewPassword = "Set new password";
            public string lbl_PasswordOld = "Old password:";
            public string lbl_PasswordNew = "New password:";
            public string lbl_Password_OK = "New password successfully adopted.";

            public string gB_SetUserPermissions = "Create new user level";
            public string dataGridView1_Username = "Username";
            public string dataGridView1_Rights = "Rights";
            public string btn_New = "New";
            public string btn_Properties = "Properties";
            public string btn_Delete = "Delete";

            public string toolStripAccessPermissions = "Access Permissions";
            public string lbl_ProtectionSettings = "Access Settings";
            public string toolStripAccessLevel = "Control Settings";
            public string toolStripPasswordProtection = "Password Login";

            public string TitleNewUser = "Add new user";
            public string TitleChangeUser = "Change user settings";
            public string lbl_UserName = "Username:";
            public string lbl_Password = "Password:";
            public string lbl_OldPassword = "Old password:";
            public string lbl_Rights = "Rights:";
            public string lbl_Description = "Description:";
        }

        public class ContextMenuStrip
        {
            public string toolStripTolerances = "Change min./max. values";            
            public string toolStripCut = "Cut";
            public string toolStripCopy = "Copy";
            public string toolStripPaste = "Paste";
            public string toolStripChangeMinValue = "Change min. value";
            public string toolStripChangeMaxValue = "Change max. value";
            /// <summary>
            /// Empty by default, unlike the other menu entries.
            /// </summary>
            public string toolStripPasswordProtection = "";
        }

        /// <summary>
        /// Each Texts object builds its own groups, so editing a field on one object leaves the
        /// others unchanged.
        /// </summary>
        public ContextMenuStrip cContextMenuStrip = new ContextMenuStrip();
        public ControlsAccessPermissions cPermissions = new ControlsAccessPermissions();
    }
}
