// Stands in for the design library's BottomNavigationView (Android.Support.Design.Widget): menu items; the device's `menu ID` selects one.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.Design.Widget
{
    public class BottomNavigationView : Android.Widget.FrameLayout
    {
        List<MenuItem> items = new List<MenuItem>();
        readonly Android.Support.Design.Internal.BottomNavigationMenuView menuView;

        public BottomNavigationView(Context context) : base(context) { AddView(menuView = new Android.Support.Design.Internal.BottomNavigationMenuView(context)); }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public void InflateMenu(int resId)
        {
            items = MenuItem.Inflate(resId);
            if (items.Count > 0) items[0].IsChecked = true;
            menuView.Show(items);
        }

        internal bool HasItem(int id) => items.Any(i => i.ItemId == id);

        /// <summary>Device: the user taps an item; it stays selected when the listener handles it.</summary>
        internal void Select(int id)
        {
            var item = items.First(i => i.ItemId == id);
            var e = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, e);
            if (e.Handled) items.ForEach(i => i.IsChecked = i == item);
        }

        public override string Describe() =>
            (string.Join(" ", items.Select(i => (i.IsChecked ? "[*" : "[") + Host.Res.IdName(i.ItemId) + " " + i.Title + "]"))
                + (menuView.ShiftingMode ? " shifting" : "") + " " + base.Describe()).Trim();

        internal override void SetAttr(string name, string value)
        {
            if (name == "menu") InflateMenu(Host.Res.Ref("Menu", value));
            else base.SetAttr(name, value);
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }
}
