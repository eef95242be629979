// Stands in for android.widget's CompoundButton, CheckBox, RadioButton and RadioGroup: a tap checks; a radio group keeps one checked and tells its listener.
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
                if (value && this is RadioButton r && Parent is RadioGroup g) g.Checked(r);
            }
        }

        internal virtual void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        public override string Describe() => ((Checked ? "checked " : "unchecked ") + base.Describe()).Trim();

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

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        /// <summary>A tap checks a radio button; it never unchecks it.</summary>
        internal override void Toggle() { if (!Checked) Checked = true; }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }

        public int CheckedRadioButtonId { get; private set; } = -1;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal void Checked(RadioButton button)
        {
            foreach (var c in Children)
                if (c != button && c is RadioButton other) other.Checked = false;
            CheckedRadioButtonId = button.Id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }
    }
}
