// Stands in for the support library's Toolbar (Android.Support.V7.Widget): the bar an AppCompatActivity takes as its action bar.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }
}
