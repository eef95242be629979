// Stands in for the support library's fragments (Android.Support.V4.App): Fragment, FragmentActivity and FragmentManager transactions with the fragment lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal int State;     // 0 none, 1 created, 2 view created, 3 started, 4 resumed
        internal int ContainerId;

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public LayoutInflater LayoutInflater => Activity.LayoutInflater;

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        FragmentActivity Attached => Activity ?? throw new InvalidOperationException($"Fragment {GetType().Name} not attached to Activity");

        public void StartActivity(Intent intent) => Attached.StartActivity(intent);

        /// <summary>The request code carries the fragment's index so the activity's result reaches this fragment.</summary>
        public void StartActivityForResult(Intent intent, int requestCode) =>
            Host.Host.StartActivity(Attached, intent, ((Attached.SupportFragmentManager.Added.IndexOf(this) + 1) << 16) + (requestCode & 0xffff));
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;
        public FragmentManager SupportFragmentManager => manager ??= new FragmentManager(this);
        internal int FragmentState;

        void Dispatch(int state) { FragmentState = state; manager?.MoveAll(state); }

        internal override void PerformCreate() { FragmentState = 1; base.PerformCreate(); Dispatch(2); }
        internal override void PerformStart() { base.PerformStart(); Dispatch(3); }
        internal override void PerformResume() { base.PerformResume(); Dispatch(4); }
        internal override void PerformPause() { if (Resumed) Dispatch(3); base.PerformPause(); }
        internal override void PerformStop() { if (Started) Dispatch(2); base.PerformStop(); }

        internal override void PerformDestroy() { base.PerformDestroy(); Dispatch(0); }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            var index = (requestCode >> 16) - 1;
            if (index >= 0 && manager != null && index < manager.Added.Count)
                manager.Added[index].OnActivityResult(requestCode & 0xffff, (int)resultCode, data);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        internal readonly List<Fragment> Added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void MoveAll(int state) { foreach (var f in Added.ToList()) Move(f, state); }

        internal void Add(int containerId, Fragment f, string tag)
        {
            f.ContainerId = containerId; f.Tag = tag ?? f.Tag; f.Activity = activity;
            Added.Add(f);
            Move(f, activity.FragmentState);
        }

        internal void Remove(Fragment f)
        {
            Move(f, 0);
            Added.Remove(f);
        }

        internal void Replace(int containerId, Fragment f, string tag)
        {
            foreach (var o in Added.Where(o => o.ContainerId == containerId).ToList()) Remove(o);
            Add(containerId, f, tag);
        }

        void Move(Fragment f, int target)
        {
            if (f.State < 1 && target >= 1) { f.OnAttach(activity); f.OnCreate(null); f.State = 1; }
            if (f.State < 2 && target >= 2)
            {
                var container = f.ContainerId == 0 ? null : activity.FindViewById<ViewGroup>(f.ContainerId)
                    ?? throw new ArgumentException($"No view found for id {Res.IdName(f.ContainerId) ?? f.ContainerId.ToString()} for fragment {f.GetType().Name}");
                f.View = f.OnCreateView(activity.LayoutInflater, container, null);
                if (f.View != null)
                {
                    container?.AddView(f.View);
                    f.OnViewCreated(f.View, null);
                }
                f.OnActivityCreated(null);
                f.OnViewStateRestored(null);
                f.State = 2;
            }
            if (f.State < 3 && target >= 3) { f.OnStart(); f.State = 3; }
            if (f.State < 4 && target >= 4) { f.OnResume(); f.State = 4; }
            if (f.State > 3 && target <= 3) { f.OnPause(); f.State = 3; }
            if (f.State > 2 && target <= 2) { f.OnStop(); f.State = 2; }
            if (f.State > 1 && target <= 1)
            {
                f.OnDestroyView();
                f.View?.Parent?.RemoveView(f.View);
                f.View = null;
                f.State = 1;
            }
            if (f.State > 0 && target <= 0) { f.OnDestroy(); f.OnDetach(); f.State = 0; f.Activity = null; }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { ops.Add(() => manager.Replace(containerViewId, fragment, tag)); return this; }

        /// <summary>Runs on the main looper after the current message, as Android does (no back stack: -1).</summary>
        public int Commit() { MainThread.Post(() => ops.ForEach(op => op())); return -1; }
    }
}
