// Stands in for android.view.Window of a dialog: the window features it asked for.
namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    public class Window : Java.Lang.Object
    {
        internal readonly System.Collections.Generic.HashSet<WindowFeatures> Features = new System.Collections.Generic.HashSet<WindowFeatures>();
        public bool RequestFeature(WindowFeatures featureId) => Features.Add(featureId);
    }
}
