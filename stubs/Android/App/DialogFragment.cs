// Stands in for android.app.DialogFragment and the activity's FragmentManager that shows it: the fragment's view becomes a dialog on the screen.
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class DialogFragment : Java.Lang.Object
    {
        public Activity Activity { get; private set; }
        public Dialog Dialog { get; private set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }

        /// <summary>Shown after the current message, as the fragment transaction Android commits.</summary>
        public void Show(FragmentManager manager, string tag) => MainThread.Post(() =>
        {
            Activity = manager.Activity;
            OnCreate(null);
            Dialog = OnCreateDialog(null);
            Dialog.ContentView = OnCreateView(Activity.LayoutInflater, null, null);
            Dialog.Show();
            OnResume();
        });

        public void Dismiss() => Dialog?.Dismiss();

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Activity;
        internal FragmentManager(Activity activity) { Activity = activity; }
    }

    public partial class Activity
    {
        FragmentManager fragmentManager;
        public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager(this);
        public Application Application => Application.Instance;

        public void RunOnUiThread(System.Action action) => MainThread.Post(action);
    }

    public class Application : Context
    {
        internal static readonly Application Instance = new Application();
    }

    public partial class Dialog
    {
        public Window Window { get; } = new Window();
    }

    public partial class AlertDialog
    {
        public partial class Builder
        {
            View view;
            public Builder SetView(View view) { this.view = view; return this; }
        }
    }
}
