// Stands in for android.app's Fragment, DialogFragment and FragmentManager: a shown dialog fragment puts its view in a dialog, with the fragment lifecycle.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public string Tag { get; internal set; }
        public View View { get; internal set; }
        public Bundle Arguments { get; set; }
        public FragmentManager FragmentManager => Activity?.FragmentManager;

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; internal set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>Commits on the main looper after the current message, as a fragment transaction does.</summary>
        public void Show(FragmentManager manager, string tag) => MainThread.Post(() => manager.ShowDialog(this, tag));

        /// <summary>The dialog goes at once; the fragment leaves in a transaction committed after the current message, as Android does.</summary>
        public void Dismiss() { var m = Activity?.FragmentManager; Dialog?.Dismiss(); if (m != null) MainThread.Post(() => m.Remove(this)); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Fragment> added = new List<Fragment>();

        internal FragmentManager(Activity activity) { this.activity = activity; }

        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);

        internal void ShowDialog(DialogFragment f, string tag)
        {
            if (activity.IsDestroyed) return;
            f.Tag = tag; f.Activity = activity;
            added.Add(f);
            f.OnAttach(activity);
            f.OnCreate(null);
            f.Dialog = f.OnCreateDialog(null);
            f.View = f.OnCreateView(activity.LayoutInflater, null, null);
            f.Dialog.ContentView = f.View;
            f.Dialog.Dismissed = () => MainThread.Post(() => Remove(f));
            f.Dialog.Show();
            f.OnStart();
            f.OnResume();
        }

        internal void Remove(Fragment f)
        {
            if (!added.Remove(f)) return;
            f.OnPause();
            f.OnStop();
            if (f is DialogFragment d) { d.Dialog.Dismissed = null; d.Dialog.Dismiss(); }
            f.OnDestroyView();
            f.View = null;
            f.OnDestroy();
            f.OnDetach();
            f.Activity = null;
        }

        internal void RemoveAll() { foreach (var f in added.ToList()) Remove(f); }
    }
}
