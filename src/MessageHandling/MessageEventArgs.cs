using System;

namespace Dorlario.HoningHMI.Controls.MessageHandling
{
    public class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// Seconds until a FlowLayoutControlLabel removes itself; uint.MaxValue, the default,
        /// never.
        /// </summary>
        public uint AutoClearTimeOut { get; set; } = uint.MaxValue;
    }
}
