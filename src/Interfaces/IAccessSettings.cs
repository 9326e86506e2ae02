namespace Dorlario.HoningHMI.Controls.Interfaces
{
    /// <summary>
    /// Protection of one input field.
    /// </summary>
    public interface IAccessSettings
    {
        eProtection Protected { get; set; }

        /// <summary>
        /// Rights a user login needs, as the bits of ProtectionLevel.Rights.
        /// </summary>
        int ProtectionRights { get; set; }
    }
}
