// Stands in for android.content.Intent: action, data, type, package, flags, categories, extras and the target activity.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND",
            ActionSendto = "android.intent.action.SENDTO", ActionDial = "android.intent.action.DIAL", ActionCall = "android.intent.action.CALL",
            ActionGetContent = "android.intent.action.GET_CONTENT", ActionPick = "android.intent.action.PICK",
            ActionChooser = "android.intent.action.CHOOSER", CategoryOpenable = "android.intent.category.OPENABLE",
            ExtraText = "android.intent.extra.TEXT", ExtraSubject = "android.intent.extra.SUBJECT",
            ExtraEmail = "android.intent.extra.EMAIL", ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE",
            ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public string Package { get; private set; }
        public ActivityFlags Flags { get; set; }
        public List<string> Categories { get; } = new List<string>();
        public Bundle Extras { get; private set; }
        /// <summary>The app activity the intent names.</summary>
        public Type ComponentType { get; private set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetPackage(string package) { Package = package; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }

        Bundle E => Extras ??= new Bundle();
        public Intent PutExtra(string name, string value) { E.Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { E.Put(name, value); return this; }
        public Intent PutExtra(string name, Intent value) { E.Put(name, value); return this; }
        public Intent PutExtra(string name, Android.Net.Uri value) { E.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.Put(name, value); return this; }

        public bool HasExtra(string name) => Extras?.ContainsKey(name) == true;
        public string GetStringExtra(string name) => Extras?.GetString(name);
        /// <summary>A number given as text (the device's `start KEY=N`, like the shell's --ei) reads as that int.</summary>
        public int GetIntExtra(string name, int defaultValue) => Extras?.Raw(name) switch
        {
            int i => i,
            string s when int.TryParse(s, out var i) => i,
            _ => defaultValue,
        };

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTask = 0x8000, ClearTop = 0x4000000 }
}
