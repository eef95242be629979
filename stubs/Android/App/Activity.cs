// Stands in for android.app.Activity: the host drives its lifecycle; content view, intent, results, permissions and the back key.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1 }

    public class Activity : Context
    {
        string title;
        internal View Content { get; private set; }
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Started, Resumed;

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public string Title { get => title ??= GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? GetType().Name; set => title = value; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public void RunOnUiThread(Action action) => MainThread.Post(action);
        public MenuInflater MenuInflater => new MenuInflater();
        public Context ApplicationContext => this;
        public Application Application => (Application)Application.Context;

        FragmentManager fragmentManager;
        public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager(this);
        Menu optionsMenu;

        /// <summary>The options menu the activity made (the device's `menu ID` picks an item of it).</summary>
        internal Menu OptionsMenu
        {
            get
            {
                if (optionsMenu == null) { optionsMenu = new Menu(); if (!OnCreateOptionsMenu(optionsMenu)) optionsMenu.Items.Clear(); }
                return optionsMenu;
            }
        }

        /// <summary>Whether the action bar shows Up (the device's `menu up`).</summary>
        internal virtual bool HasUp => false;

        public void SetContentView(int layoutResID) => Content = Res.Inflate(this, layoutResID);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public View FindViewById(int id) => id == Android.Resource.Id.Content ? Content : Content?.FindViewById(id);

        public void Finish() { IsFinishing = true; Host.Host.Finish(this); }
        public void StartActivityForResult(Intent intent, int requestCode) => Host.Host.StartActivity(this, intent, requestCode);

        internal virtual void PerformCreate() => OnCreate(null);
        internal virtual void PerformStart() { if (!Started) { Started = true; OnStart(); } }
        internal void PerformRestart() { if (!Started) { OnRestart(); PerformStart(); } }
        internal virtual void PerformResume() { if (!Resumed) { Resumed = true; OnResume(); } }
        internal virtual void PerformPause() { if (Resumed) { Resumed = false; OnPause(); } }
        internal virtual void PerformStop() { if (Started) { Started = false; OnStop(); } }

        internal virtual void PerformDestroy()
        {
            if (IsDestroyed) return;
            fragmentManager?.RemoveAll();
            PerformPause();
            PerformStop();
            IsDestroyed = true;
            OnDestroy();
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        internal void RequestPermissions(string[] permissions, int requestCode)
        {
            var results = permissions.Select(p => Host.Host.Granted(p) ? Permission.Granted : Permission.Denied).ToArray();
            Host.Host.Record("permission request: " + string.Join(",", permissions) + " -> " + string.Join(",", results));
            MainThread.Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }
}
