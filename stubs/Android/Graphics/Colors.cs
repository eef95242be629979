// Stands in for the named colours of android.graphics.Color.
namespace Android.Graphics
{
    public partial struct Color
    {
        public static Color White => new Color { Argb = unchecked((int)0xffffffff) };
        public static Color Gray => new Color { Argb = unchecked((int)0xff888888) };
        public static Color LightGray => new Color { Argb = unchecked((int)0xffcccccc) };
        public static Color Transparent => new Color { Argb = 0 };
    }
}
