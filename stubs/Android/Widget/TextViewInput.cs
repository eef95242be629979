// Stands in for more of android.widget.TextView (input filters and type, text watchers, the editor action) and the android.text types they take.
using System;
using System.Collections.Generic;
using Android.Text;

namespace Android.Widget
{
    public partial class TextView
    {
        IInputFilter[] filters = new IInputFilter[0];
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

        public InputTypes InputType { get; set; }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetFilters(IInputFilter[] filters) { this.filters = filters; Text = Text; }
        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);

        /// <summary>The keyboard's action key (Search, Done...) pressed in this field.</summary>
        public bool OnEditorAction(Android.Views.InputMethods.ImeAction action)
        {
            var e = new EditorActionEventArgs(action);
            EditorAction?.Invoke(this, e);
            return e.Handled;
        }

        string Filtered(string value)
        {
            foreach (var f in filters) value = f.Filter(value);
            return value;
        }

        void Watch(string old)
        {
            foreach (var w in watchers.ToArray())
            {
                w.BeforeTextChanged(new Chars(old), 0, old.Length, Text.Length);
                w.OnTextChanged(new Chars(Text), 0, old.Length, Text.Length);
                w.AfterTextChanged(new Chars(Text));
            }
        }

        sealed class Chars : Java.Lang.Object, IEditable
        {
            readonly string s;
            public Chars(string s) { this.s = s; }
            public override string ToString() => s;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(Android.Views.InputMethods.ImeAction actionId) { ActionId = actionId; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public bool Handled { get; set; } = true;
        }
    }
}

namespace Android.Text
{
    /// <summary>The filters the app builds; each turns the field's text into the text kept.</summary>
    public interface IInputFilter
    {
        string Filter(string text);
    }

    public class InputFilterAllCaps : Java.Lang.Object, IInputFilter
    {
        public string Filter(string text) => text.ToUpperInvariant();
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        readonly int max;
        public InputFilterLengthFilter(int max) { this.max = max; }
        public string Filter(string text) => text.Length > max ? text.Substring(0, max) : text;
    }

    public interface IEditable : Java.Lang.ICharSequence { }

    public interface ITextWatcher
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    [Flags]
    public enum InputTypes { ClassNumber = 2 }
}

namespace Java.Lang
{
    public interface ICharSequence { }
}
