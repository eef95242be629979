// Stands in for android.widget.CompoundButton, CheckBox and ImageButton: a tap toggles the check and raises CheckedChange.
using System;
using Android.Content;

namespace Android.Widget
{
    public class CompoundButton : Button
    {
        bool isChecked;

        public CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        public override string Describe() => ((Checked ? "checked " : "") + base.Describe()).Trim();

        internal override void SetAttr(string name, string value)
        {
            if (name == "checked") isChecked = value == "true";
            else base.SetAttr(name, value);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }
}
