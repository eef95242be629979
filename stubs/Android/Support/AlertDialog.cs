// Stands in for the support library's AlertDialog (Android.Support.V7.App): a titled dialog with a list of items, each a button for the device's `dialog TEXT`.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Support.V7.App
{
    public class AlertDialog : Android.App.AlertDialog
    {
        internal string[] Items = Array.Empty<string>();
        internal EventHandler<DialogClickEventArgs> ItemClick;

        internal AlertDialog(Context context) : base(context) { }

        internal override IEnumerable<(string Text, Action Click)> Buttons =>
            Items.Select((text, which) => (text, (Action)(() => { Dismiss(); ItemClick?.Invoke(this, new DialogClickEventArgs(which)); }))).Concat(base.Buttons);

        public new class Builder : Java.Lang.Object, IDisposable
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { dialog.Items = items; dialog.ItemClick = handler; return this; }
            public AlertDialog Show() { dialog.Show(); return dialog; }
            public void Dispose() { }
        }
    }
}
