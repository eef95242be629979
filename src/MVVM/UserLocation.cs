/*
 * Activity that gets one device location from Google Play services' fused location provider,
 * stores its latitude and longitude in the default shared preferences, and then closes. OnCreate
 * shows a progress bar and connects a GoogleApiClient. The connection callback reads the cached
 * last location and, if there is none, requests live updates after checking location settings. A
 * location-settings problem that can be resolved opens a dialog whose result comes back through
 * OnActivityResult, which retries the request. Both the cached fix and each live update pass
 * through DescribeLocation, which saves the coordinates, hides the progress bar and finishes the
 * activity, so the first fix ends it.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Locations;
using Android.Gms.Common;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V4.Content;
using Plugin.Permissions;
using Android.Preferences;

namespace aldevo.MVVM
{
    [Activity(Label = "UserLocation", Theme = "@style/AppTheme")]
    public class UserLocation : AppCompatActivity, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener, Android.Gms.Location.ILocationListener
    {
        private static int MY_PERMISSIONS_REQUEST_READ_FINE_LOCATION = 100;
        private TextView textLastLocation;

        private TextView textLocationUpdates;
        private GoogleApiClient googleApiClient;
        
        /// <summary>
        /// Set true by askPermissions only when fine and coarse location are both already granted.
        /// </summary>
        bool completed = false;
        ProgressBar pgsBar;
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        string LatitudeStr;
        string LongitudeStr;
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Results go to the Plugin.Permissions handler first. Request code 200 stops there,
            // while every other code, including 123 used by the methods below, also reaches the
            // base activity.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            switch (requestCode)
            {
                case 200:
                    break;
                default:
                    base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                    break;
            }
        }
        public void checkPermission()
        {
            // Asks for both permissions together under code 123 if either one is missing, and does
            // nothing when both are granted.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted || ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 123);
            }
        }
        public void askPermissions()
        {
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted || ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 123);
            }
            else if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted && ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) == Android.Content.PM.Permission.Granted)
            {
                // Reached only when both permissions are granted, because the first branch already
                // handles either one being missing.
                this.completed = true;
            }
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.location_updates);
             pgsBar = (ProgressBar)FindViewById(Resource.Id.progressbarbluetooth);
            // Stays visible until DescribeLocation hides it when a fix arrives.
            pgsBar.Visibility = ViewStates.Visible;
             textLastLocation = FindViewById<TextView>(Resource.Id.textLastLocation);
            textLocationUpdates = FindViewById<TextView>(Resource.Id.textLocationUpdates);
            Handler handler = new Handler();
            Action runnable = new Action(() =>
            {
            });
            handler.PostDelayed(runnable, 4500);
            googleApiClient = new GoogleApiClient.Builder(this)
            .AddApi(LocationServices.API)
            .AddConnectionCallbacks(this)
            .AddOnConnectionFailedListener(this)
            .Build();
            // Connect returns at once, and OnConnected or OnConnectionFailed is called later.
            // Every location call below needs this client to be connected.
            googleApiClient.Connect();

        }

        /// <summary>
        /// GetLastLocation returns null when no fix is cached. Then "NULL" is shown and location
        /// updates are requested; the first fix is saved through OnLocationChanged.
        /// </summary>
        public async void OnConnected(Bundle connectionHint)
        {
            Location lastLocation =
            LocationServices.FusedLocationApi.GetLastLocation(googleApiClient);
            // A non-null fix goes through DescribeLocation, which also saves it and finishes the
            // activity.
            textLastLocation.Text = lastLocation == null ? "NULL" : DescribeLocation(lastLocation);
            if (lastLocation == null)
                await RequestLocationUpdates();
        }

        async Task RequestLocationUpdates()
        {
            // Updates arrive every 10000 ms (10 s) by default but are accepted as often as every
            // 1000 ms (1 s), at high-accuracy priority.
            LocationRequest locationRequest = new LocationRequest()
            .SetInterval(10000L)
            .SetFastestInterval(1000L)
            .SetPriority(LocationRequest.PriorityHighAccuracy);

            // Updates are requested only when the settings check passes. Otherwise a resolution
            // dialog may be open, and OnActivityResult calls this method again.
            var locationAvailable = await CheckLocationAvailability(locationRequest);
            if (locationAvailable)
            {
                await LocationServices.FusedLocationApi.RequestLocationUpdates(googleApiClient, locationRequest, this);
            }
        }

        async Task<bool> CheckLocationAvailability(LocationRequest locationRequest)
        {
            LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder()
            .AddLocationRequest(locationRequest);

            LocationSettingsResult locationSettingsResult =
              await LocationServices.SettingsApi.CheckLocationSettingsAsync(googleApiClient, builder.Build());

            var status = locationSettingsResult.Status;
            if (status.IsSuccess != true)
            {
                // Code 6 is handled by launching the resolution that the status carries, under
                // request code 101, which OnActivityResult checks. Any other failure only shows a
                // toast.
                if (status.StatusCode == 6)
                {
                    status.StartResolutionForResult(this, 101);
                }
                else
                {
                    Toast.MakeText(this, "Location Services Not Available for the given request.",
                    ToastLength.Long).Show();
                }
                // Returns false in both failure branches, so no updates are requested until a
                // later retry.
                return false;
            }

            return true;
        }

        public void OnConnectionSuspended(int cause)
        {
            // The suspension is only logged, and no reconnect is attempted here.
            Console.WriteLine("GooglePlayServices Connection Suspended: {0}", cause);
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            Console.WriteLine("GooglePlayServices Connection Failed: {0}", result);
        }

        public void OnLocationChanged(Location location)
        {
            var describedLocation = DescribeLocation(location);

            // Each new fix is placed above the earlier text, so the list reads newest first.
            textLocationUpdates.Text = describedLocation + System.Environment.NewLine + textLocationUpdates.Text;
        }



        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // 101 matches the resolution request from CheckLocationAvailability. On Ok the whole
            // settings check runs again before updates start.
            if (requestCode == 101)
            {
                if (resultCode == Result.Ok)
                {
                    await RequestLocationUpdates();
                }
                else
                {
                    Toast.MakeText(this, "Failed to resolve Location Settings changes", ToastLength.Long).Show();
                }
            }
        }

        string DescribeLocation(Location location)
        {

            // Each call overwrites the LatitudeStr and LongitudeStr keys, and Commit writes them
            // synchronously.
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            LatitudeStr = location.Latitude.ToString();
            LongitudeStr = location.Longitude.ToString();

            editor.PutString("LatitudeStr", LatitudeStr);
            editor.PutString("LongitudeStr", LongitudeStr);
            editor.Commit();

            // LongitudeStr comes from double.ToString and so is never empty, which means this
            // branch runs on every call: the progress bar is hidden and Finish is requested, while
            // the string below is still returned to the caller.
            if (!string.IsNullOrEmpty(LongitudeStr))
            {
                pgsBar.Visibility = ViewStates.Gone;
             
                this.Finish();
            } 

            // Location.Time counts milliseconds since the Unix epoch, so adding it to 1970-01-01
            // gives the fix time in UTC. For example, a Time of 90000 gives 00:01:30 on that day.
            return $"{location.Provider}: {location.Latitude}, {location.Longitude} @ {new DateTime(1970, 1, 1).AddMilliseconds(location.Time)}";

        }
    }

}
