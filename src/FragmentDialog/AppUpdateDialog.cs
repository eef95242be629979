/*
 * Tells the user an update is available. It inflates the update screen, and a tap on the download
 * area opens the update page through an ACTION_VIEW intent in whichever app handles web links. The
 * dialog stays open after the tap.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;

using Android.Content;
using Android.Net;

namespace aldevo.FragmentDialog
{
    public class AppUpdateDialog : DialogFragment
    {
        LinearLayout DownloadLinear;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
         Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.updateavailablescreen, container, true);


            DownloadLinear = view.FindViewById<LinearLayout>(Resource.Id.DownloadLinear);
            DownloadLinear.Click += DownloadLinear_Click;

            return view;
        }

       

        private void DownloadLinear_Click(object sender, EventArgs e)
        {
            // The address is fixed in code. If no installed app can open it, StartActivity throws
            // ActivityNotFoundException.
            var uri = Android.Net.Uri.Parse("https://portal.example/comingsoon/updateversion.aspx");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        public override void OnResume()
        {
            base.OnResume();
        }


    }
}
