namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// IARSNotification marks the notifications that stand for ARS devices (see ARSNotification).
    /// </summary>
    public interface IARSNotification : IBaseNotification
    {
    }
}
