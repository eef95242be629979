// Stands in for android.widget.ImageView: keeps the image it was given.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        string image;

        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, Android.Util.IAttributeSet attrs) : base(context) { }
        public ImageView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context) { }

        public enum ScaleType { CenterCrop = 6 }
        public ScaleType Scale { get; private set; }
        public void SetScaleType(ScaleType scaleType) => Scale = scaleType;

        public void SetImageBitmap(Android.Graphics.Bitmap bm) => image = bm?.ToString();
        /// <summary>What the view shows: an image url (Glide) or a drawable's name.</summary>
        internal string Image { set => image = value; }
        public void SetImageResource(int resId) => image = Host.Res.Name("Mipmap", resId) ?? Host.Res.Name("Drawable", resId) ?? "#" + resId.ToString("x");
        public void SetImageURI(Android.Net.Uri uri) => image = uri?.ToString();

        public override string Describe() => ((image != null ? "image=" + image : "") + " " + base.Describe()).Trim();
    }
}
