// Stands in for ZXing.Net.Mobile's camera scanner (ZXing.Mobile.MobileBarcodeScanner): the device's `scan CODE` is the code the camera reads.
using System.Threading.Tasks;
using Android.App;
using Android.Views;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool? AutoRotate { get; set; }
    }

    public class MobileBarcodeScanner
    {
        TaskCompletionSource<ZXing.Result> scanning;
        Dialog overlay;

        public static void Initialize(Application app) { }

        public bool UseCustomOverlay { get; set; }
        public View CustomOverlay { get; set; }

        /// <summary>Opens the camera (with the custom overlay on the screen when set) until the device scans a code or the scan is cancelled.</summary>
        public Task<ZXing.Result> Scan(MobileBarcodeScanningOptions options = null)
        {
            scanning = new TaskCompletionSource<ZXing.Result>();
            if (UseCustomOverlay && CustomOverlay != null)
            {
                overlay = new Dialog(global::Android.Host.Host.Top) { ContentView = CustomOverlay };
                overlay.Show();
            }
            global::Android.Host.Host.Scan = code => Done(new ZXing.Result(code, null, null, ZXing.BarcodeFormat.QR_CODE));
            return scanning.Task;
        }

        public void Cancel() => Done(null);

        void Done(ZXing.Result result)
        {
            global::Android.Host.Host.Scan = null;
            overlay?.Dismiss();
            scanning?.TrySetResult(result);
        }
    }
}
