// Stands in for android.app.ProgressDialog: an alert dialog the app makes to show while it works.
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
    }
}
