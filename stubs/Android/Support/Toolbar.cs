// Stands in for the support library's Toolbar (Android.Support.V7.Widget) and ActionBar (Android.Support.V7.App): the title and the Up button.
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }

        public string Title { get; set; }

        public override string Describe() => ((Title != null ? Android.Widget.TextView.Quote(Title) : "") + " " + base.Describe()).Trim();
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        readonly Android.Support.V7.Widget.Toolbar toolbar;

        internal ActionBar(Android.App.Activity activity, Android.Support.V7.Widget.Toolbar toolbar) { this.activity = activity; this.toolbar = toolbar; }

        internal bool HomeAsUp, ShowHome;

        public string Title
        {
            get => activity.Title;
            set { activity.Title = value; if (toolbar != null) toolbar.Title = value; }
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
        public void SetDisplayShowHomeEnabled(bool showHome) => ShowHome = showHome;
    }
}
