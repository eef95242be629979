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
        public static Color Gray => Rgb(136, 136, 136);
        public static Color Transparent => Argb(0, 0, 0, 0);
        public static Color Rgb(int red, int green, int blue) => Argb(255, red, green, blue);
        public static Color Argb(int alpha, int red, int green, int blue) => new Color { Value = alpha << 24 | red << 16 | green << 8 | blue };
        public override string ToString() => Value switch { unchecked((int)0xffff0000) => "red", unchecked((int)0xff000000) => "black", _ => "#" + Value.ToString("x8") };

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
        internal string Format, Source;
        internal int Bytes;
        public override string ToString() => Source ?? $"{Format} {Bytes} bytes";

        public enum CompressFormat { Jpeg = 0, Png = 1 }

        /// <summary>Writes the image to the stream (its header bytes stand in for the encoded picture).</summary>
        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            var head = format == CompressFormat.Png ? new byte[] { 0x89, 0x50, 0x4E, 0x47 } : new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 };
            stream.Write(head, 0, head.Length);
            return true;
        }
    }

    public static class BitmapFactory
    {
        /// <summary>The app's image resource (no image files here: the bitmap names its resource).</summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) =>
            new Bitmap { Format = Host.Res.Name("Drawable", id) ?? Host.Res.Name("Mipmap", id) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x")) };
        public class Options : Java.Lang.Object
        {
            public bool InPurgeable { get; set; }
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        /// <summary>The image file's bitmap (null when missing or no image); bounds-only decoding fills the options' size and returns null.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts = null)
        {
            if (!System.IO.File.Exists(pathName)) return null;
            var data = System.IO.File.ReadAllBytes(pathName);
            var bm = DecodeByteArray(data, 0, data.Length);
            if (bm == null || opts == null) return bm;
            if (bm.Format == "png" && data.Length >= 24)
            {
                opts.OutWidth = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
                opts.OutHeight = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            }
            else if (bm.Format == "jpeg")
                for (int i = 2; i + 9 < data.Length && data[i] == 0xFF; i += 2 + (data[i + 2] << 8 | data[i + 3]))
                    if (data[i + 1] >= 0xC0 && data[i + 1] <= 0xC2) { opts.OutHeight = data[i + 5] << 8 | data[i + 6]; opts.OutWidth = data[i + 7] << 8 | data[i + 8]; break; }
            return opts.InJustDecodeBounds ? null : bm;
        }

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
