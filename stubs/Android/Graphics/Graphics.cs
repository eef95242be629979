// Stands in for android.graphics: colours, colour filters, paints and bitmaps (decoded from image bytes, never drawn).
using System;

namespace Android.Graphics
{
    public struct Color
    {
        internal int Value;

        public static Color Black => Rgb(0, 0, 0);
        public static Color White => Rgb(255, 255, 255);
        public static Color Red => Rgb(255, 0, 0);
        public static Color LightGray => Rgb(211, 211, 211);
        public static Color Rgb(int red, int green, int blue) => Argb(255, red, green, blue);
        public static Color Argb(int alpha, int red, int green, int blue) => new Color { Value = alpha << 24 | red << 16 | green << 8 | blue };

        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            if (!colorString.StartsWith("#") || (hex.Length != 6 && hex.Length != 8)) throw new ArgumentException("Unknown color " + colorString);
            var v = Convert.ToUInt32(hex, 16);
            return new Color { Value = (int)(hex.Length == 6 ? v | 0xff000000 : v) };
        }
    }

    public class ColorFilter : Java.Lang.Object { }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
        public Color Color { get; }
        public PorterDuff.Mode Mode { get; }
    }

    public static class PorterDuff
    {
        public enum Mode { SrcAtop = 9 }
    }

    public class Paint : Java.Lang.Object { }

    public class Bitmap : Java.Lang.Object
    {
        internal string Format;
        internal int Bytes;
        public override string ToString() => $"{Format} {Bytes} bytes";
    }

    public static class BitmapFactory
    {
        /// <summary>A bitmap when the bytes are a PNG, JPEG, GIF or WebP image; null otherwise, as Android answers.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var d = new ReadOnlySpan<byte>(data, offset, length);
            string f = d.StartsWith(new byte[] { 0x89, 0x50, 0x4E, 0x47 }) ? "png" : d.StartsWith(new byte[] { 0xFF, 0xD8 }) ? "jpeg"
                : d.StartsWith("GIF8"u8) ? "gif" : d.Length > 12 && d.Slice(8, 4).SequenceEqual("WEBP"u8) ? "webp" : null;
            return f == null ? null : new Bitmap { Format = f, Bytes = length };
        }
    }

    /// <summary>A font read from the app's assets; the stand-ins draw nothing, so only its path is kept.</summary>
    public class Typeface : Java.Lang.Object
    {
        internal string Path;
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface { Path = path };
    }
}
