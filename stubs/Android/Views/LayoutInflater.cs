// Stands in for android.view.LayoutInflater: builds a view tree from the app's layout xml.
using Android.Content;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var v = Host.Res.Inflate(context, resource);
            if (!attachToRoot || root == null) return v;
            root.AddView(v);
            return root;
        }
    }
}
