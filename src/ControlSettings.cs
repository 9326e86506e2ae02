/*
 * Holds an ID, a Min/Max range and protection settings, either set one by one or copied from a
 * newTextBox.Tolerances, and compares two instances field by field.
 */
using Dorlario.HoningHMI.Controls.Interfaces;

namespace Dorlario.HoningHMI.Controls
{
    public class ControlSettings : IControlSettings, IAccessSettings
    {
        #region Properties
        public int ID { get; set; }

        public double Max { get; set; }

        public double Min { get; set; }

        public eProtection Protected { get; set; }

        /// <summary>
        /// Starts at 1 when the parameterless constructor is used; the Tolerances constructor
        /// overwrites it with the source value.
        /// </summary>
        public int ProtectionRights { get; set; } = 1;
        #endregion

        #region Constructor
        public ControlSettings()
        {
        }
        public ControlSettings(newTextBox.Tolerances t)
        {
            ID = t.ID;
            Max = t.Max;
            Min = t.Min;
            Protected = t.Protected;
            ProtectionRights = t.ProtectionRights;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when all five properties match, with Min and Max compared by exact
        /// double equality; obj must not be null because its fields are read directly.
        /// </summary>
        public bool Equals(ControlSettings obj)
        {
            return ID == obj.ID
                  && Max == obj.Max
                  && Min == obj.Min
                  && Protected == obj.Protected
                  && ProtectionRights == obj.ProtectionRights;
        }

        #endregion
    }
}
