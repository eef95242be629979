// Stands in for the design library's FloatingActionButton (Android.Support.Design.Widget): an image button.
using Android.Content;

namespace Android.Support.Design.Widget
{
    public class FloatingActionButton : Android.Widget.ImageView
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}
