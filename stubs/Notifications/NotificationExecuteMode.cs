// Stand-in for the notification plug-in's delivery modes (Assets.SimpleAndroidNotifications).
// Only the mode NotificationsMain uses; inexact lets the system shift the delivery time.
namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationExecuteMode
    {
        Inexact
    }
}
