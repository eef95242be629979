// Stands in for android.graphics: colours, colour filters, paints and bitmaps (decoded from image bytes, never drawn).
using System;

namespace Android.Graphics
{
    public partial struct Color
    {
        internal int Argb;
        public static Color Red => new Color { Argb = unchecked((int)0xffff0000) };
        public static Color Black => new Color { Argb = unchecked((int)0xff000000) };
        public override string ToString() => Argb switch { unchecked((int)0xffff0000) => "red", unchecked((int)0xff000000) => "black", _ => "#" + Argb.ToString("x8") };

        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            if (!colorString.StartsWith("#") || (hex.Length != 6 && hex.Length != 8)) throw new ArgumentException("Unknown color " + colorString);
            var v = Convert.ToUInt32(hex, 16);
            return new Color { Argb = (int)(hex.Length == 6 ? v | 0xff000000 : v) };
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
}
