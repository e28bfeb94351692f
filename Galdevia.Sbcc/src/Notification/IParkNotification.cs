namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// IParkNotification marks the notifications that stand for Park devices (see ParkNotification).
    /// </summary>
    public interface IParkNotification : IBaseNotification
    {
    }
}
