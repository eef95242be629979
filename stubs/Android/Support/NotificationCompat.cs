// Stands in for the support library's NotificationCompat.Builder (Android.Support.V4.App): builds the platform notification.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification.Builder builder;

            public Builder(Context context) { builder = new Notification.Builder(context); }

            public Builder SetContentTitle(string title) { builder.SetContentTitle(title); return this; }
            public Builder SetContentText(string text) { builder.SetContentText(text); return this; }
            public Builder SetContentIntent(PendingIntent intent) { builder.SetContentIntent(intent); return this; }
            public Builder SetSmallIcon(int icon) { builder.SetSmallIcon(icon); return this; }
            public Builder SetAutoCancel(bool autoCancel) { builder.SetAutoCancel(autoCancel); return this; }
            /// <summary>The screen text shows no icons and no heads-up: the notification's title and text are what the device prints.</summary>
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetPriority(int priority) => this;
            public Notification Build() => builder.Build();
        }
    }
}
