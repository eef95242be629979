// Stands in for android.os.Handler and Looper: posts work to the main looper (the one looper), delays on the device's clock.
using System;
using Android.Host;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }
        public bool Post(Action action) { MainThread.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { MainThread.Post(action, delayMillis); return true; }
    }

    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
    }
}
