// Stand-in for the notification plug-in's parameters (Assets.SimpleAndroidNotifications): what
// one scheduled notification holds. Only the members NotificationsMain sets.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationParams
    {
        public int Id;

        public TimeSpan Delay;

        public string Title;

        public string Message;

        public string Ticker;

        public bool Sound;

        public bool Vibrate;

        public int[] Vibration;

        public bool Light;

        public int LightOnMs;

        public int LightOffMs;

        public Color LightColor;

        public NotificationIcon SmallIcon;

        public Color SmallIconColor;

        public string LargeIcon;

        public NotificationExecuteMode ExecuteMode;

        public bool Repeat;

        public TimeSpan RepeatInterval;

        public string CallbackData;
    }
}
