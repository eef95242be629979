// Stands in for android.widget.ImageView: keeps the image it was given.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        string image;

        public ImageView(Context context) : base(context) { }

        public void SetImageBitmap(Android.Graphics.Bitmap bm) => image = bm?.ToString();
        public void SetImageResource(int resId) => image = Host.Res.Name("Mipmap", resId) ?? Host.Res.Name("Drawable", resId) ?? "#" + resId.ToString("x");
        public void SetImageURI(Android.Net.Uri uri) => image = uri?.ToString();

        public override string Describe() => ((image != null ? "image=" + image : "") + " " + base.Describe()).Trim();
    }
}
