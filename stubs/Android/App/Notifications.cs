// Stands in for android.app's Notification, Notification.Builder, NotificationManager and PendingIntent: a posted notification is shown on the screen text.
using System;
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        internal PendingIntent ContentIntent;
        internal bool AutoCancel;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Notification Build() => n;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>The last notification posted: the device's `notification` opens it.</summary>
        internal static Notification Last;
        internal static void Reset() => Last = null;

        /// <summary>The user taps the last notification: its intent is sent, and it goes if it cancels itself.</summary>
        internal static bool Open()
        {
            var n = Last;
            if (n?.ContentIntent == null) return false;
            if (n.AutoCancel) Last = null;
            n.ContentIntent.Send();
            return true;
        }

        public static NotificationManager FromContext(Context context) => new NotificationManager();

        public void Notify(int id, Notification notification)
        {
            Last = notification;
            Host.Host.Record($"notification: {notification.Title} | {notification.Text}");
        }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, CancelCurrent = 0x10000000 }

    public enum NotificationPriority { High = 1 }

    public class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Intent intent;
        PendingIntent(Context context, Intent intent) { this.context = context; this.intent = intent; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);

        public void Send() => Host.Host.StartActivity(context, intent);
    }
}
