// Stands in for the support library's Toolbar (Android.Support.V7.Widget) and ActionBar (Android.Support.V7.App): the action bar's title is the screen's title.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        internal ActionBar(Android.App.Activity activity) { this.activity = activity; }

        public string Title { get => activity.Title; set => activity.Title = value; }
        /// <summary>Up shows as the options menu's home item.</summary>
        public bool HomeAsUp { get; private set; }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
        public void SetDisplayShowHomeEnabled(bool showHome) { }
    }
}
