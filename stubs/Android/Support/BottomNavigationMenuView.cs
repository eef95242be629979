// Stands in for the design library's internal bottom-navigation views (Android.Support.Design.Internal): the menu view and its item views.
using Android.Content;
using Android.Views;

namespace Android.Support.Design.Internal
{
    public class BottomNavigationMenuView : ViewGroup
    {
        public BottomNavigationMenuView(Context context) : base(context) { }

        internal int Updates;
        public void UpdateMenuView() => Updates++;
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
