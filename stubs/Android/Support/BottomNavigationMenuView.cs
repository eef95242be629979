// Stands in for the design library's internal bottom-navigation views (Android.Support.Design.Internal): the menu view and its item views.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.Design.Internal
{
    public class BottomNavigationMenuView : ViewGroup
    {
        public BottomNavigationMenuView(Context context) : base(context) { }

        /// <summary>Items shift when selected; the app turns this off by reflection on the field's name.</summary>
        bool mShiftingMode = true;
        internal bool ShiftingMode => mShiftingMode;

        /// <summary>One item view per menu item.</summary>
        internal void Show(IEnumerable<IMenuItem> items)
        {
            foreach (var c in Children.ToArray()) RemoveView(c);
            foreach (var i in items) AddView(new BottomNavigationItemView(Context) { ItemData = i });
        }

        /// <summary>The item views take their items' checked state again.</summary>
        public void UpdateMenuView()
        {
            foreach (var c in Children) if (c is BottomNavigationItemView v) v.SetChecked(v.ItemData.IsChecked);
        }
    }

    public class BottomNavigationItemView : Android.Widget.FrameLayout
    {
        public BottomNavigationItemView(Context context) : base(context) { }

        internal bool Shifting, IsChecked;
        public IMenuItem ItemData { get; internal set; }

        public void SetShiftingMode(bool enabled) => Shifting = enabled;
        public void SetChecked(bool @checked) => IsChecked = @checked;
    }
}
