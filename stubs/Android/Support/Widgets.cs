// Stands in for support-library widgets: SwipeRefreshLayout (Android.Support.V4.Widget) and TextInputLayout (Android.Support.Design.Widget).
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }

        public bool Refreshing { get; set; }
        public event EventHandler Refresh;

        /// <summary>Device `tap`: the user pulls the layout down.</summary>
        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public override string Describe() => ((Refreshing ? "refreshing" : "") + " " + base.Describe()).Trim();
    }
}

namespace Android.Support.Design.Widget
{
    public class TextInputLayout : Android.Widget.LinearLayout
    {
        string error;
        bool errorEnabled;

        public TextInputLayout(Context context) : base(context) { }

        /// <summary>Setting an error turns the error display on.</summary>
        public string Error
        {
            get => errorEnabled ? error : null;
            set { error = value; if (!string.IsNullOrEmpty(value)) errorEnabled = true; }
        }

        /// <summary>Turning it off removes the error shown.</summary>
        public bool ErrorEnabled
        {
            get => errorEnabled;
            set { errorEnabled = value; if (!value) error = null; }
        }

        public override string Describe() =>
            ((string.IsNullOrEmpty(Error) ? "" : "error=" + Android.Widget.TextView.Quote(Error)) + " " + base.Describe()).Trim();
    }
}
