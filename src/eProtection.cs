namespace Dorlario.HoningHMI.Controls
{
    /// <summary>
    /// How an input field is protected.
    /// </summary>
    public enum eProtection
    {
        NotProtected,
        PasswordProtected,
        UserProtected
    }
}
