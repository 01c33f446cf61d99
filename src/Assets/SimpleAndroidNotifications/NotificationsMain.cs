/*
 * Schedules and cancels local Android notifications through NotificationManager, with each public
 * method called on its own, for example from UI events. Awake registers for the notification
 * callback first, so the scheduling methods can run at any later time. ScheduleNormal is the only
 * method that uses the shared msg array, picking its texts by indexes read from AnimationControl;
 * the others use fixed test texts. The repeated and custom notifications build a full
 * NotificationParams object, while the simple and normal ones pass their arguments directly.
 */
using UnityEngine;
using System;

using UnityEngine.UI;

namespace Assets.SimpleAndroidNotifications
{
    /// <summary>
    /// Any notification may arrive while the app is closed, which is why Awake must register the
    /// callback before anything else happens.
    /// </summary>
    public class NotificationsMain : MonoBehaviour
    {
        //array to use when set small date
        string[] msg = {"Have you practiced today?",
                        "How's your groove? Improve it now",
                        "Reach your full drumming potential",
                        "Become the best drummer you can be",
                        "Perseverance is the key to success",
                        "Practice will make you a better drummer",
                        };

        public void Awake()
        {
            // It is necessary to call GetNotificationCallback on at least one monobehaviour to receive notification while the game is not running.
            NotificationManager.GetNotificationCallback();
        }

        public void ScheduleSimple()
        {
            NotificationManager.Send(TimeSpan.FromSeconds(5), "Simple notification", "Customize icon and color", new Color(1, 0.3f, 0.15f), NotificationIcon.Bell, false);
        }

        public void ScheduleNormal()
        {
            // Two reminders are queued at once, two and four days from now; msg has six entries,
            // so msgId and msgId2 must each be in 0 to 5 or the lookup throws
            // IndexOutOfRangeException.
            NotificationManager.SendWithAppIcon(TimeSpan.FromDays(2), "Double Kick Drum Beats", msg[AnimationControl.msgId],
                new Color(0, 0.6f, 1), NotificationIcon.Message, false);

            NotificationManager.SendWithAppIcon(TimeSpan.FromDays(4), "Double Kick Drum Beats", msg[AnimationControl.msgId2],
                new Color(0, 0.6f, 1), NotificationIcon.Message, false);

        }

        public void ScheduleRepeated()
        {
            // Repeat with RepeatInterval makes this fire first after the 5 second Delay and then
            // again every 30 seconds until it is cancelled.
            NotificationParams notificationParams = new NotificationParams
            {
                Id = NotificationIdHandler.GetNotificationId(),
                Delay = TimeSpan.FromSeconds(5),
                Title = "Repeated notification",
                Message = "Message",
                Ticker = "Ticker",
                Sound = true,
                Vibrate = true,
                Vibration = new[] { 500, 500, 500, 500, 500, 500 },
                Light = true,
                LightOnMs = 1000,
                LightOffMs = 1000,
                LightColor = Color.magenta,
                SmallIcon = NotificationIcon.Skull,
                SmallIconColor = new Color(0, 0.5f, 0),
                LargeIcon = "app_icon",
                ExecuteMode = NotificationExecuteMode.Inexact,
                Repeat = true,
                RepeatInterval = TimeSpan.FromSeconds(30)
            };

            NotificationManager.SendCustom(notificationParams);
        }

        public void ScheduleCustom()
        {
            // Unlike ScheduleRepeated this sets no Repeat, so it fires once; CallbackData holds
            // the scheduling time, not the delivery time.
            NotificationParams notificationParams = new NotificationParams
            {
                Id = NotificationIdHandler.GetNotificationId(),
                Delay = TimeSpan.FromSeconds(5),
                Title = "Custom notification",
                Message = "Message",
                Ticker = "Ticker",
                Sound = true,
                Vibrate = true,
                Vibration = new[] { 500, 500, 500, 500, 500, 500 },
                Light = true,
                LightOnMs = 1000,
                LightOffMs = 1000,
                LightColor = Color.red,
                SmallIcon = NotificationIcon.Biohazard,
                SmallIconColor = new Color(0, 0.5f, 0),
                LargeIcon = "app_icon",
                ExecuteMode = NotificationExecuteMode.Inexact,
                CallbackData = "notification created at " + DateTime.Now // Short data string for callback.
            };

            NotificationManager.SendCustom(notificationParams);
        }

        public void CancelAll()
        {
            // Within this class this is the only call that stops the 30 second repeat started by
            // ScheduleRepeated.
            NotificationManager.CancelAll();
        }
    }
}
