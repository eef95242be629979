/*
 * Declares an activity labelled UserViewMdl. Its OnCreate only calls the base implementation and
 * sets no content view, so the activity displays nothing of its own.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Models;
using Java.IO;
using Android.Locations;
using Android.Support.V7.App;

namespace aldevo.ViewModel
{
    [Activity(Label = "UserViewMdl")]
    public class UserViewMdl : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
