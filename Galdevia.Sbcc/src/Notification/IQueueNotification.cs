namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// IQueueNotification marks the notifications that stand for Queue devices (see QueueNotification).
    /// </summary>
    public interface IQueueNotification : IBaseNotification
    {
    }
}
