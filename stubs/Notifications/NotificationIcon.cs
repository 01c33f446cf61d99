// Stand-in for the notification plug-in's small icons (Assets.SimpleAndroidNotifications). Only
// the icons NotificationsMain uses.
namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon
    {
        Bell,
        Biohazard,
        Message,
        Skull
    }
}
