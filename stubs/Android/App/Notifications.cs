// Stands in for android.app's Notification, Notification.Builder, NotificationManager and PendingIntent: a posted notification is shown on the screen text.
using System;
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        internal PendingIntent ContentIntent;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Notification Build() => n;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>The last notification posted: the device's `notification` opens it.</summary>
        internal static Notification Last;
        internal static void Reset() => Last = null;

        public static NotificationManager FromContext(Context context) => new NotificationManager();

        public void Notify(int id, Notification notification)
        {
            Last = notification;
            Host.Host.Record($"notification: {notification.Title} | {notification.Text}");
        }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x8000000 }

    public enum NotificationPriority { Low = -1, Default = 0, High = 1 }

    public class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Intent intent;
        PendingIntent(Context context, Intent intent) { this.context = context; this.intent = intent; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);

        public void Send() => Host.Host.StartActivity(context, intent);
    }
}
