/*
 * Gathers state shared by the HMI controls: brand colors, a cached design-mode test, the current
 * caption set, the loaded access and control settings, and the rights from the last login.
 * Assigning TextValues or calling Login stores the value first and then raises the matching
 * StaticEvents event. An extension method tests enum flags by converting both values to uint.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

namespace Dorlario.HoningHMI.Controls
{
    public static class EnumConstraintExtenssion
    {
        public static bool IsSet<TEnum>(this TEnum _this, TEnum flag) where TEnum : struct
        {
            // True only when every bit of flag is also set in _this, e.g. 0b0110 with flag 0b0100
            // gives true; a zero flag is always reported set.
            return ((uint)Convert.ChangeType(_this, typeof(uint)) & (uint)Convert.ChangeType(flag, typeof(uint))) == (uint)Convert.ChangeType(flag, typeof(uint));
        }
    }
    public class StaticFields
    {
        internal static Color BrareniaBlue = Color.FromArgb(53, 58, 144);
        internal static Color BrareniaBlue80 = Color.FromArgb(93, 97, 166);
        internal static Color BrareniaBlue60 = Color.FromArgb(134, 137, 188);
        internal static Color PasswordProtectedColor = BrareniaBlue;
        internal static Color UserProtectedColor = BrareniaBlue60;

        private static bool designMode = false;
        private static bool designModeIsSet = false;

        /// <summary>
        /// Walks from control up its Parent chain, reading each Site by reflection, and stops at
        /// the first site that reports DesignMode.
        /// </summary>
        internal static bool IsDesignMode(Control control)
        {
            var ret = designMode;
            // Once true has been cached, the walk is skipped and true is returned for any control.
            if (designModeIsSet == false)
            {
                while (control != null)
                {
                    var site = control.GetType().GetProperty("Site");
                    if (site != null)
                    {
                        var obj = site.GetGetMethod().Invoke(control, new object[] { }) as ISite;
                        if (obj != null && obj.DesignMode == true) { ret = true; break; }
                    }

                    control = control.Parent;
                }
            }

            // Only a found design mode is kept: a control without site or parent yet tells nothing.
            designModeIsSet = ret;
            designMode = ret;
            return ret;
        }

        private static Texts _textValues = new Texts();
        public static Texts TextValues { 
            get { return _textValues; }
            set {
                // The new set is stored before the event fires, so handlers read the new texts.
                _textValues = value;
                StaticEvents.TextChangedEvent?.Invoke(null, EventArgs.Empty);
            }
        }


        public static AccessPermissions.Settings AccessSettings = AccessPermissions.Settings.Load();
        public static ControlSettingsCollection ControlSettings = ControlSettingsCollection.Load();

        public static void Login(int permissions)
        {
            LastLogInUserRights = permissions;
            StaticEvents.ProtectionStatusEvent?.Invoke(null, new AccessPermissions.ProtectionStatusEventArgs(permissions, eChangedType.UserLogin));
        }

        public static int GenerateKey(string value)
        {
            // Sums the UTF-8 bytes and multiplies by the last two bytes, e.g. "ab": (97 + 98) * 98
            // * 97 = 1853670; large inputs can exceed the int range.
            byte[] keyList = Encoding.UTF8.GetBytes(value);
            int keyValue = 0;          
            foreach (byte b in keyList)
            { keyValue += b; }


            // A missing last or second-to-last byte counts as 1: "" gives 0, "a" gives 97 * 97.
            keyValue = keyValue * (keyList.Length > 0 ? keyList[keyList.Length - 1] : 1) * (keyList.Length > 1 ? keyList[keyList.Length - 2] : 1);
            return keyValue;
        }
        /// <summary>
        /// Starts at 1 before any login and is replaced by each Login call.
        /// </summary>
        internal static int LastLogInUserRights = 1;

    }
}
