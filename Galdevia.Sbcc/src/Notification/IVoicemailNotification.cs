namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// Summary description for IVoicemailNotification.
    /// </summary>
    public interface IVoicemailNotification : IBaseNotification
    {
    }
}
