// Stands in for the support library's CardView (Android.Support.V7.Widget): a framed container.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context) : base(context) { }
    }
}
