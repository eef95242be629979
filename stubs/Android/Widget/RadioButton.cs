// Stands in for android.widget.RadioButton and RadioGroup: a tapped button is checked and the others of its group are unchecked.
using System.Linq;
using Android.Content;

namespace Android.Widget
{
    public class RadioButton : Button
    {
        public RadioButton(Context context) : base(context) { }

        public bool Checked { get; set; }

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            if (Parent is RadioGroup g) foreach (var b in g.Children.OfType<RadioButton>()) b.Checked = false;
            Checked = true;
            base.PerformClick();
            return true;
        }

        public override string Describe() => ((Checked ? "checked " : "") + base.Describe()).Trim();
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
    }
}
