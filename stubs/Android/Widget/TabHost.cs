// Stands in for android.widget.TabHost and TabWidget: tab specs with their indicators; device `item ID N` picks tab N.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Widget
{
    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();
        int current;

        public TabHost(Context context) : base(context) { }

        public event EventHandler<TabChangedEventArgs> TabChanged;

        public void Setup() { }
        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);
        public void AddTab(TabSpec tabSpec) => tabs.Add(tabSpec);

        public int CurrentTab
        {
            get => current;
            set
            {
                if (value < 0 || value >= tabs.Count || value == current) return;
                current = value;
                TabChanged?.Invoke(this, new TabChangedEventArgs(tabs[value].Tag));
            }
        }

        internal override bool SelectItem(int position)
        {
            if (position < 0 || position >= tabs.Count) return false;
            CurrentTab = position;
            return true;
        }

        public override string Describe() =>
            (string.Join(" | ", tabs.Select((t, i) => (i == current ? "*" : "") + t.Indicator)) + " " + base.Describe()).Trim();

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; }
            internal string Indicator;
            internal int ContentId;
            public TabSpec SetIndicator(string label) { Indicator = label; return this; }
            public TabSpec SetContent(int viewId) { ContentId = viewId; return this; }
        }

        public class TabChangedEventArgs : EventArgs
        {
            public TabChangedEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; }
        }
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
    }
}
