// Stands in for android.location: a location fix (the device's GPS) and the location manager.
namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public long Time { get; set; }
    }

    public class LocationManager : Java.Lang.Object { }
}
