// Stands in for android.content.res.Resources: the app's strings from its values xml by designer id.
namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources();

        public string GetString(int id) => Host.Res.GetString(id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
