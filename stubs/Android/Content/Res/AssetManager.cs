// Stands in for android.content.res.AssetManager: the app's assets folder (the app ships no asset files here).
namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object { }
}
