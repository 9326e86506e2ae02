/*
 * Holds one user's name, password, description and sixteen access flags, and converts those flags
 * to and from a single integer through Rights, where flag i is bit i.
 */
using System;
using System.ComponentModel;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    public class ProtectionLevel
    {
        public bool[] AccessArray = new bool[16];

        public ProtectionLevel() { }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Description { get; set; }

        public int Rights
        {
            get
            {
                int rights = 0;
                for (int i = 0; i < AccessArray.Length; i++)
                {
                    if (AccessArray[i])
                    {
                        // Adds 2^i for each set flag, so flags 0 and 2 give 1 + 4 = 5, and all
                        // sixteen set give 65535.
                        rights += (int)Math.Pow(2, i); //Das i-te Bit erstellen
                    }
                }
                return rights;
            }
            set
            {
                int blen = AccessArray.Length;
                // Starts at the top bit, 32768 for sixteen flags, and halves the mask each step; a
                // negative value clears every flag.
                int mask = (int)Math.Pow(2, blen - 1);
                for (int i = blen - 1; i >= 0; i--)
                {
                    if (value >= mask)
                    {
                        AccessArray[i] = true;
                        value -= mask;
                    }
                    else
                    {
                        AccessArray[i] = false;
                    }
                    mask /= 2;
                }
            }
        }
    }
}
