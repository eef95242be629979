/*
 * Registers an activity whose creation only calls the base step and sets no layout.
 */
using Android.App;
using Android.OS;

namespace aldevo.functionsActivities
{
    [Activity(Label = "OrderingHistory")]
    public class OrderingHistory : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
