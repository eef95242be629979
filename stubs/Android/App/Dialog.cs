// Stands in for android.app.Dialog and AlertDialog: a shown dialog is on the device's screen with its title, message and buttons until dismissed.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { Context = context; Owner = context as Activity; }

        public Context Context { get; }
        internal Activity Owner;
        internal string TitleText;
        internal bool Cancelable = true;
        public bool IsShowing => Host.Host.Dialogs.Contains(this);

        public void SetTitle(string title) => TitleText = title;
        public void SetCancelable(bool flag) => Cancelable = flag;

        public void Show()
        {
            if (Owner != null && (Owner.IsDestroyed || !Host.Host.Activities.Contains(Owner)))
                throw new WindowManagerBadTokenException("Unable to add window -- token is not valid; is your activity running?");
            if (!IsShowing) Host.Host.Dialogs.Add(this);
        }

        public void Hide() => Host.Host.Dialogs.Remove(this);
        public void Dismiss() { Host.Host.Dialogs.Remove(this); Dismissed?.Invoke(); }

        public Window Window { get; } = new Window();
        /// <summary>A dialog fragment's dialog takes the fragment away when dismissed.</summary>
        internal System.Action Dismissed;

        internal virtual string Message => null;
        /// <summary>The dialog's own views (a dialog with a content view).</summary>
        internal View ContentView;
        /// <summary>Device `date`: a date picker takes the date; false for other dialogs.</summary>
        internal virtual bool SetDate(DateTime date) => false;
        /// <summary>The dialog's buttons as the device sees them.</summary>
        internal virtual IEnumerable<(string Text, Action Click)> Buttons => Array.Empty<(string, Action)>();
    }

    public class AlertDialog : Dialog
    {
        string message;
        readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        internal AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => this.message = message;
        public void SetIcon(int iconId) { }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => buttons[-1] = (text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => buttons[-2] = (text, handler);

        internal override string Message => message;

        internal override IEnumerable<(string Text, Action Click)> Buttons
        {
            get
            {
                foreach (var kv in buttons)
                {
                    var (which, b) = (kv.Key, kv.Value);
                    yield return (b.Text, () => { b.Handler?.Invoke(this, new DialogClickEventArgs(which)); Dismiss(); });
                }
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            public Builder(Context context) { this.context = context; }
            public AlertDialog Create() => new AlertDialog(context) { ContentView = view };
            View view;
            public Builder SetView(View view) { this.view = view; return this; }
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}
