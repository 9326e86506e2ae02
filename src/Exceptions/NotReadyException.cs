/*
 * An exception that passes only its message to System.Exception.
 */
using System;

namespace Dorlario.HoningHMI.Controls.Exceptions
{
    public class NotReadyException : System.Exception
    {
        public NotReadyException(string message) : base(message)
        {
        }
    }
}
