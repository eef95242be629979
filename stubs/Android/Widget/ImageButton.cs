// Stands in for android.widget.ImageButton: an image view the user taps.
using Android.Content;

namespace Android.Widget
{
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }
}
