// Stands in for android.util.Base64 (decoding; line breaks and spaces in the text are skipped).
namespace Android.Util
{
    public static class Base64
    {
        public static byte[] Decode(string str, int flags) => System.Convert.FromBase64String(str);
    }
}
