// Stand-in for the notification plug-in's manager (Assets.SimpleAndroidNotifications): on the
// device it schedules system notifications. Here it posts nothing; it keeps the list of scheduled
// notifications, which the host can print, and CancelAll empties it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        /// <summary>
        /// Every notification scheduled and not cancelled, in the order it was sent.
        /// </summary>
        public static readonly List<NotificationParams> Scheduled = new List<NotificationParams>();

        /// <summary>
        /// The plug-in hands over the notification that opened the app, if any. None can open it
        /// here.
        /// </summary>
        public static void GetNotificationCallback()
        {
        }

        public static int Send(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon, bool silent)
        {
            return Send(delay, title, message, smallIconColor, smallIcon, silent, null);
        }

        /// <summary>
        /// As Send, with the app's icon as the large icon.
        /// </summary>
        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon, bool silent)
        {
            return Send(delay, title, message, smallIconColor, smallIcon, silent, "app_icon");
        }

        static int Send(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon, bool silent, string largeIcon)
        {
            return SendCustom(new NotificationParams
            {
                Id = NotificationIdHandler.GetNotificationId(),
                Delay = delay,
                Title = title,
                Message = message,
                Ticker = message,
                Sound = !silent,
                Vibrate = !silent,
                SmallIcon = smallIcon,
                SmallIconColor = smallIconColor,
                LargeIcon = largeIcon
            });
        }

        /// <summary>
        /// Returns the notification's id, as the plug-in does.
        /// </summary>
        public static int SendCustom(NotificationParams notificationParams)
        {
            Scheduled.Add(notificationParams);
            return notificationParams.Id;
        }

        public static void CancelAll()
        {
            Scheduled.Clear();
        }
    }
}
