// Stands in for android.preference.PreferenceManager: the app's default shared preferences.
using Android.Content;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => SharedPrefs.Get(context.PackageName + "_preferences");
    }
}
