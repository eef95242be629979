// Stands in for Glide (Com.Bumptech.Glide): an image request puts its url on the target ImageView (nothing is fetched or drawn).
using Android.Content;
using Android.Widget;

namespace Com.Bumptech.Glide
{
    public static class Glide
    {
        public static RequestManager With(Context context) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(string url) => new RequestBuilder(url);
    }

    public class RequestBuilder : Java.Lang.Object
    {
        readonly string url;
        internal RequestBuilder(string url) { this.url = url; }

        public RequestBuilder Apply(Request.RequestOptions options) => this;

        public void Into(ImageView view) => view.Image = url;
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        public RequestOptions Apply(RequestOptions other) => this;
        public static RequestOptions SkipMemoryCacheOf(bool skipMemoryCache) => new RequestOptions();
        public static RequestOptions DiskCacheStrategyOf(Load.Engine.DiskCacheStrategy strategy) => new RequestOptions();
        public static RequestOptions SignatureOf(Signature.ObjectKey signature) => new RequestOptions();
    }
}

namespace Com.Bumptech.Glide.Load.Engine
{
    public class DiskCacheStrategy : Java.Lang.Object
    {
        public static readonly DiskCacheStrategy None = new DiskCacheStrategy();
    }
}

namespace Com.Bumptech.Glide.Signature
{
    public class ObjectKey : Java.Lang.Object
    {
        public ObjectKey(object key) { }
    }
}
