// Stands in for android.widget.TextView's text size and typeface style (android.graphics.TypefaceStyle).
namespace Android.Widget
{
    public partial class TextView
    {
        public float TextSize { get; set; }
        internal Android.Graphics.TypefaceStyle Style;

        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style)
        {
            Typeface = tf;
            Style = style;
        }
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1 }
}
