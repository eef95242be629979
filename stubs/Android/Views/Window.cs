// Stands in for android.view.Window of a dialog or activity: the window features and soft-input mode it asked for.
namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }
    public enum SoftInput { AdjustNothing = 0x30 }

    public class Window : Java.Lang.Object
    {
        internal readonly System.Collections.Generic.HashSet<WindowFeatures> Features = new System.Collections.Generic.HashSet<WindowFeatures>();
        public bool RequestFeature(WindowFeatures featureId) => Features.Add(featureId);
        public SoftInput SoftInputMode { get; private set; }
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
    }
}
