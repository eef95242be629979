// Stands in for Google Play services on the phone (Android.Gms.Common, .Common.Apis, .Location): the API client connects, and the fused location is the device's GPS fix.
using Android.Content;
using Android.Host;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }
}

namespace Android.Gms.Common.Apis
{
    public class Api : Java.Lang.Object { }

    /// <summary>A call's status; resolving it asks the user (the device answers with `result ok|cancel`).</summary>
    public class Statuses : Java.Lang.Object
    {
        public Statuses(int statusCode) { StatusCode = statusCode; }
        public int StatusCode { get; }
        public bool IsSuccess => StatusCode == 0;

        public void StartResolutionForResult(Android.App.Activity activity, int requestCode)
        {
            Host.Host.Record("intent: location settings");
            Host.Host.PendingResult = (activity, requestCode);
        }
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        readonly IConnectionCallbacks callbacks;
        GoogleApiClient(IConnectionCallbacks callbacks) { this.callbacks = callbacks; }

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            MainThread.Post(() =>
            {
                if (IsConnected) return;
                IsConnected = true;
                callbacks?.OnConnected(null);
            });
        }

        public interface IConnectionCallbacks
        {
            void OnConnected(Android.OS.Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(Android.Gms.Common.ConnectionResult result);
        }

        public class Builder : Java.Lang.Object
        {
            IConnectionCallbacks callbacks;
            public Builder(Context context, IConnectionCallbacks connectedListener, IOnConnectionFailedListener connectionFailedListener) { callbacks = connectedListener; }
            public Builder(Context context) { }
            public Builder AddApi(Api api) => this;
            public Builder AddConnectionCallbacks(IConnectionCallbacks listener) { callbacks = listener; return this; }
            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) => this;
            public GoogleApiClient Build() => new GoogleApiClient(callbacks);
        }
    }
}

namespace Android.Gms.Location
{
    public static class LocationServices
    {
        public static Android.Gms.Common.Apis.Api API { get; } = new Android.Gms.Common.Apis.Api();
        public static IFusedLocationProviderApi FusedLocationApi { get; } = new Fused();
        public static ISettingsApi SettingsApi { get; } = new Settings();

        /// <summary>Location is on when the device has a GPS fix; otherwise the user has to turn it on (status 6, resolution required).</summary>
        sealed class Settings : Java.Lang.Object, ISettingsApi
        {
            public System.Threading.Tasks.Task<LocationSettingsResult> CheckLocationSettingsAsync(Android.Gms.Common.Apis.GoogleApiClient client, LocationSettingsRequest request) =>
                System.Threading.Tasks.Task.FromResult(new LocationSettingsResult(new Android.Gms.Common.Apis.Statuses(Host.Host.Gps != null ? 0 : 6)));
        }

        sealed class Fused : Java.Lang.Object, IFusedLocationProviderApi
        {
            public Android.Locations.Location GetLastLocation(Android.Gms.Common.Apis.GoogleApiClient client) =>
                client.IsConnected && Host.Host.Gps is var (lat, lon) ? new Android.Locations.Location("fused") { Latitude = lat, Longitude = lon, Time = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() } : null;

            /// <summary>The current fix goes to the listener.</summary>
            public System.Threading.Tasks.Task RequestLocationUpdates(Android.Gms.Common.Apis.GoogleApiClient client, LocationRequest request, ILocationListener listener)
            {
                var fix = GetLastLocation(client);
                if (fix != null) MainThread.Post(() => listener.OnLocationChanged(fix));
                return System.Threading.Tasks.Task.CompletedTask;
            }
        }
    }

    public interface IFusedLocationProviderApi
    {
        Android.Locations.Location GetLastLocation(Android.Gms.Common.Apis.GoogleApiClient client);
        System.Threading.Tasks.Task RequestLocationUpdates(Android.Gms.Common.Apis.GoogleApiClient client, LocationRequest request, ILocationListener listener);
    }

    public interface ISettingsApi
    {
        System.Threading.Tasks.Task<LocationSettingsResult> CheckLocationSettingsAsync(Android.Gms.Common.Apis.GoogleApiClient client, LocationSettingsRequest request);
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest request) => this;
            public LocationSettingsRequest Build() => new LocationSettingsRequest();
        }
    }

    public class LocationSettingsResult : Java.Lang.Object
    {
        public LocationSettingsResult(Android.Gms.Common.Apis.Statuses status) { Status = status; }
        public Android.Gms.Common.Apis.Statuses Status { get; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Android.Locations.Location location);
    }

    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        /// <summary>The device's fix comes when it is set, whatever the interval or priority asked.</summary>
        public LocationRequest SetInterval(long millis) => this;
        public LocationRequest SetFastestInterval(long millis) => this;
        public LocationRequest SetPriority(int priority) => this;
    }
}
