namespace Dorlario.HoningHMI.Controls
{
    /// <summary>
    /// Form in which passwords are stored: a fixed three-character marker followed by the text,
    /// which SetNewPassword strips again with Remove(0, 3).
    /// </summary>
    public static class CryptoLib
    {
        private const string Marker = "#~#";

        public static string CryptString(string value)
        {
            return Marker + value;
        }
    }
}
