// Stands in for more named colours of android.graphics.Color.
namespace Android.Graphics
{
    public partial struct Color
    {
        public static Color Gray => Rgb(136, 136, 136);
        public static Color Transparent => Argb(0, 0, 0, 0);
    }
}
