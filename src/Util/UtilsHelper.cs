/*
 * Static helpers that read the app's version name, reformat a date string and load an image from a
 * URL. The date and image helpers report failure by returning an empty string or null rather than
 * throwing.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Java.IO;
using Java.Util;
using System;
using Android.App;
using System.Globalization;
using System.Threading.Tasks;

namespace aldevo.Util
{
    public class UtilsHelper
    {
        public static String OnVersionString(Context context)
        {
            // Flag 0 requests basic package information for the app's own package. VersionName is
            // its human-readable version string.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

        }

        

        public static string FormatDate(string date, string format)
        {
            try
            {
                if (string.IsNullOrEmpty(date))
                {
                    return "";
                }
                else
                {
                    // Sets the calling thread's culture to en-US, and it stays set after the
                    // method returns. Parsing then reads all-numeric dates with the month first.
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                     DateTime newdate = DateTime.Parse(date);
                    return newdate.ToString(format);
                }


            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Error Data Convertion : " + ex);
                // Unparseable input is logged and turned into an empty string, the same result as
                // null or empty input.
                return "";
            }

        }

        public static async Task<Bitmap> GetImageBitmapFromUrl(string url)
        {
            try
            {
                var httpClient = new System.Net.Http.HttpClient();
                // A response larger than 256000 bytes makes the read throw, and the catch turns
                // that into null.
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.Timeout = new TimeSpan(0, 0, 10); // Timeout after 10 seconds

                var response = await httpClient.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    var fileBytes = await response.Content.ReadAsByteArrayAsync();
                    if (fileBytes != null && fileBytes.Length > 0)
                    {
                        // DecodeByteArray itself returns null if the bytes are not a decodable
                        // image.
                        return BitmapFactory.DecodeByteArray(fileBytes, 0, fileBytes.Length);
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                return null;
            }

            // Reached when the response status code is not a success.
            return null;
        }



    }

}
