// Stands in for android.widget.Toast: a shown toast is recorded for the device's screen.
using Android.Content;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => Host.Host.Record("toast: " + text);
    }

    public enum ToastLength { Short = 0, Long = 1 }
}
