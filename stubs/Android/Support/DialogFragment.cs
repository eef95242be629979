// Stands in for the support library's DialogFragment (Android.Support.V4.App): its view becomes a dialog on the screen.
using Android.Host;

namespace Android.Support.V4.App
{
    public class DialogFragment : Fragment
    {
        public Android.App.Dialog Dialog { get; private set; }

        public void Show(FragmentManager manager, string tag) => MainThread.Post(() =>
        {
            Activity = (FragmentActivity)Host.Host.Top;
            Tag = tag;
            OnCreate(null);
            Dialog = new Android.App.Dialog(Activity);
            View = OnCreateView(Activity.LayoutInflater, null, null);
            Dialog.ContentView = View;
            Dialog.Show();
            OnResume();
        });

        public void Dismiss()
        {
            Dialog?.Dismiss();
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
