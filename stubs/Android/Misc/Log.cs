// Stands in for android.util.Log: lines go to the host's logcat (stderr of the device).
namespace Android.Util
{
    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            var line = $"{level}/{tag}: {msg}";
            System.Console.Error.WriteLine(line);
            return line.Length;
        }

        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
        public static int Error(string tag, string format, params object[] args) => Write("E", tag, string.Format(format, args));
    }
}
