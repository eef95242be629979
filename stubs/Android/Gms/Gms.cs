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
            readonly IConnectionCallbacks callbacks;
            public Builder(Context context, IConnectionCallbacks connectedListener, IOnConnectionFailedListener connectionFailedListener) { callbacks = connectedListener; }
            public Builder AddApi(Api api) => this;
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

        sealed class Fused : Java.Lang.Object, IFusedLocationProviderApi
        {
            public Android.Locations.Location GetLastLocation(Android.Gms.Common.Apis.GoogleApiClient client) =>
                client.IsConnected && Host.Host.Gps is var (lat, lon) ? new Android.Locations.Location("fused") { Latitude = lat, Longitude = lon, Time = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() } : null;
        }
    }

    public interface IFusedLocationProviderApi
    {
        Android.Locations.Location GetLastLocation(Android.Gms.Common.Apis.GoogleApiClient client);
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Android.Locations.Location location);
    }

    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;
        long interval, fastest;
        int priority;

        public LocationRequest SetInterval(long millis) { interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) { fastest = millis; return this; }
        public LocationRequest SetPriority(int priority) { this.priority = priority; return this; }
    }
}
