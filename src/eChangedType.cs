namespace Dorlario.HoningHMI.Controls
{
    /// <summary>
    /// What a ProtectionStatusEventArgs reports.
    /// </summary>
    public enum eChangedType
    {
        UserLogin,
        PasswortLogin,
        SettingsChanged
    }
}
