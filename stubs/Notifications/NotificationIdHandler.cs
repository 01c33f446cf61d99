// Stand-in for the notification plug-in's id source (Assets.SimpleAndroidNotifications): each
// call gives a new id, counting from 1 in this run.
namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationIdHandler
    {
        private static int lastId;

        public static int GetNotificationId()
        {
            lastId++;
            return lastId;
        }
    }
}
