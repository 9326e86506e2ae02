using System;

namespace Dorlario.HoningHMI.Controls
{
    /// <summary>
    /// Events shared by all controls of the library.
    /// </summary>
    public static class StaticEvents
    {
        /// <summary>
        /// Raised when StaticFields.TextValues is replaced, so that each control re-applies its
        /// texts.
        /// </summary>
        public static EventHandler TextChangedEvent;

        /// <summary>
        /// Logins, logouts and changes of the access settings.
        /// </summary>
        internal static EventHandler<AccessPermissions.ProtectionStatusEventArgs> ProtectionStatusEvent;
    }
}
