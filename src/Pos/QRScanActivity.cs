using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using ZXing.Mobile;

namespace aldevo.Pos
{
    /// <summary>
    /// The scanner screen of the "google" setting: takes one code from the camera, leaves it in
    /// AgentsSellerBuyer for the POS fragment's OnResume and closes.
    /// </summary>
    [Activity(Label = "QRScanActivity", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class QRScanActivity : AppCompatActivity
    {
        MobileBarcodeScanner scanner;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.QR_scan_layout);
            MobileBarcodeScanner.Initialize(Application);
            scanner = new MobileBarcodeScanner();
            FindViewById<Button>(Resource.Id.CancelScanBtn).Click += (s, e) => scanner.Cancel();

            var result = await scanner.Scan();
            if (result != null && !string.IsNullOrEmpty(result.Text))
            {
                FindViewById<TextView>(Resource.Id.txtResult).Text = result.Text;
                LoginMainPage.AgentsSellerBuyer.ScanResult = result.Text;
                LoginMainPage.AgentsSellerBuyer.ScannerClosed = true;
            }
            Finish();
        }
    }
}
