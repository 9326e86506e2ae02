namespace Dorlario.HoningHMI.Controls.Interfaces
{
    /// <summary>
    /// Limits of one input field, kept under its ID.
    /// </summary>
    public interface IControlSettings
    {
        int ID { get; set; }
        double Min { get; set; }
        double Max { get; set; }
    }
}
