/*
 * Carries a login or settings change for a protection status event: each constructor records a
 * change type and only the values that kind of change needs.
 */
using System;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    internal class ProtectionStatusEventArgs : EventArgs
    {
        private int _userRights;
        private bool _loggedIn;
        private bool _loggedInAdmin;
        private eChangedType _changedType;

        /// <summary>
        /// Fields a constructor does not set keep their defaults, so this one leaves UserRights at
        /// 0, and the rights constructor leaves LoggedIn and LoggedInAdmin false.
        /// </summary>
        public ProtectionStatusEventArgs(bool loggedIn, bool loggedInAdmin = false, eChangedType changedType = eChangedType.PasswortLogin)
        {
            this._changedType = changedType;
            this._loggedIn = loggedIn;
            this._loggedInAdmin = loggedInAdmin;
        }

        public ProtectionStatusEventArgs(int userRights, eChangedType changedType = eChangedType.UserLogin)
        {
            this._changedType = changedType;
            this._userRights = userRights;
        }

        /// <summary>
        /// Can be called with no argument, which yields a settings change with no login state and
        /// no rights.
        /// </summary>
        public ProtectionStatusEventArgs(eChangedType changedType = eChangedType.SettingsChanged)
        {
            this._changedType = changedType;
        }

        public bool LoggedIn
        {
            get { return _loggedIn; }
        }
        public bool LoggedInAdmin
        {
            get { return _loggedInAdmin; }
        }
        public int UserRights
        {
            get { return _userRights; }
        }
        public eChangedType ChangedType
        {
            get { return _changedType; }
        }
    }
}
