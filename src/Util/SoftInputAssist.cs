/*
 * Declares an activity whose OnCreate only runs the base setup, so it shows no layout of its own.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace aldevo.Util
{
    [Activity(Label = "SoftInputAssits")]
    public class SoftInputAssist : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
