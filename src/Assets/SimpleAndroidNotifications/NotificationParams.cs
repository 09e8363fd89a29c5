/*
 * Plain data describing one notification: an id, a delay, title, message and ticker text, an icon
 * choice with a tint, a large icon name, and sound, vibration and light flags.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon
    {
        Bell,
        Clock,
        Event,
        Heart,
        Message,
        Star
    }

    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;

        public string Title;
        public string Message;
        public string Ticker;

        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;

        /// <summary>
        /// Sound, vibration and light stay on unless a caller clears them.
        /// </summary>
        public bool Sound = true;
        public bool Vibrate = true;
        public bool Light = true;
    }
}
