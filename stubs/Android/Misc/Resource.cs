// Stands in for the platform's resources (Android.Resource): the framework ids and layouts the app names.
namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290, Home = 16908332, Text1 = 16908308;
        }

        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048, SimpleSpinnerDropDownItem = 17367049;
        }

        public static class Drawable
        {
            public const int StatSysDownload = 17301633;
        }
    }
}
