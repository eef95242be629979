/*
 * Shows a layout and sets an image view's picture to a mipmap resource found by name through
 * reflection. This happens on every tap of the image and every time the activity resumes, so the
 * picture is reapplied after the activity comes back.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Java.Lang;
using Android;
using Android.Net;
using Android.Util;
using Android.Animation;
using Android.Support.V4.App;
using System.Net.Http;
using RestSharp;
using aldevo.Models;
using aldevo.Sqlite;
using SQLite;
using static Android.Resource;
using Android.Provider;
using Java.IO;

namespace aldevo
{
    [Activity(Label = "AldeVo"
    , MainLauncher = false
    , Theme = "@style/Theme.AppCompat.Light.NoActionBar"
    )]
    public class Sync : AppCompatActivity
    {
        View rootView;
        ImageView NotIconImg;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.SalesKit);
            NotIconImg = FindViewById<ImageView>(Resource.Id.notIconImg);
            NotIconImg.Click += NotIconImg_Click;
        }

        private void NotIconImg_Click(object sender, EventArgs e)
        {

            // Reflection reads the static int id from the generated Resource.Mipmap class. If no
            // field has this name, GetField returns null and GetValue throws.
            int res_id = (int)typeof(Resource.Mipmap).GetField("rsz_agency_program_management").GetValue(null);

            NotIconImg.SetImageResource(res_id);

        }

        /// <summary>
        /// OnResume runs after OnCreate, so NotIconImg is already assigned when this runs.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            int res_id = (int)typeof(Resource.Mipmap).GetField("rsz_agency_program_management").GetValue(null);

            NotIconImg.SetImageResource(res_id);
        }

    }
}
