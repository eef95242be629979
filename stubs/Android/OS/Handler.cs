// Stands in for android.os.Handler: posts work to the main looper, delays on the device's clock.
using System;
using Android.Host;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        public bool PostDelayed(Action action, long delayMillis) { MainThread.Post(action, delayMillis); return true; }
    }
}
