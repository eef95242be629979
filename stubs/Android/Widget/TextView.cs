// Stands in for android.widget.TextView, EditText and Button: text, hint, error and text-change events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => text;
            set
            {
                var old = text;
                text = Filtered(value ?? "");
                TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(text, 0, old.Length, text.Length));
                Watch(old);
            }
        }

        public string Hint { get; set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        public Android.Graphics.Color TextColor { get; private set; }
        public void SetTextColor(Android.Graphics.Color color) => TextColor = color;
        public string Error { get; set; }

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public override string Describe()
        {
            var s = Quote(Text);
            if (Text.Length == 0 && !string.IsNullOrEmpty(Hint)) s += " hint=" + Quote(Hint);
            if (!string.IsNullOrEmpty(Error)) s += " error=" + Quote(Error);
            if (Style == Android.Graphics.TypefaceStyle.Bold) s += " bold";
            return (s + " " + base.Describe()).Trim();
        }

        internal static string Quote(string s) => "\"" + s.Replace("\n", "\\n") + "\"";

        internal override void SetAttr(string name, string value)
        {
            if (name == "text") text = Host.Res.Text(value);
            else if (name == "hint") Hint = Host.Res.Text(value);
            else base.SetAttr(name, value);
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}
