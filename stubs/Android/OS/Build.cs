// Stands in for android.os.Build: the phone runs Android 9 (API 28); its serial is the device id.
namespace Android.OS
{
    public static class Build
    {
        public static string Serial => Host.Host.DeviceId;

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, P = 28 }
}
