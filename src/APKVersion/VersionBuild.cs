/*
 * Declares a two-method contract that returns a version number and a build number, each as a
 * string.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Newtonsoft.Json;
using RestSharp;

namespace aldevo.APKVersion
{
    public interface VersionBuild
    {
        string GetVersionNumber();
        string GetBuildNumber();
    }

}
