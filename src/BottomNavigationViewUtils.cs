/*
 * Extension method that turns the bottom navigation bar's shift animation on or off. It writes a
 * private flag on the bar's menu view through Java reflection, applies the per-item shift flag to
 * each item view, and then asks the menu view to rebuild. Any exception is caught and ignored, so
 * a failed lookup leaves the bar as it was.
 */
using System;
using Android.Support.Design.Internal;
using Android.Support.Design.Widget;

namespace aldevo
{
    public static class BottomNavigationViewUtils
    {
        public static void SetShiftMode(this BottomNavigationView bottomNavigationView, bool enableShiftMode,
                                                            bool enableItemShiftMode)
        {
            try
            {
                // The menu view is expected to be the first child; if it is anything else, the
                // method returns without changing anything.
                var menuView = bottomNavigationView.GetChildAt(0) as BottomNavigationMenuView;

                if (menuView == null)
                    return;

                var field = menuView.Class.GetDeclaredField("mShiftingMode");
                // The field is made accessible only long enough to write it, then access is turned
                // off again and the Java field handle is released.
                field.Accessible = true;
                
                field.SetBoolean(menuView, enableShiftMode);
                field.Accessible = false;
                field.Dispose();

                for (int i = 0; i < menuView.ChildCount; i++)
                {
                    var item = menuView.GetChildAt(i) as BottomNavigationItemView;
                    if (item != null)
                    {
                        item.SetShiftingMode(enableItemShiftMode);
                        // Each item's checked state is set again from its menu data after the
                        // shift flag changes.
                        item.SetChecked(item.ItemData.IsChecked);
                    }
                }
                // Rebuilds the menu views so the changed flags take effect.
                menuView.UpdateMenuView();
            }
            catch (Exception)
            {

            }
        }
    }
}
