// Stands in for android.provider.Settings.Secure: the phone's Android id.
using Android.Content;

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? Host.Host.DeviceId : null;
        }
    }
}
