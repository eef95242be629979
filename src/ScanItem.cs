/*
 * Shows the scan layout and, on each press of the confirm button, creates a new summary dialog and
 * shows it through the support fragment manager.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace aldevo
{
    [Activity(Label = "AldeVo"
    , MainLauncher = false
    , Theme = "@style/Theme.AppCompat.Light.NoActionBar"
    )]
    public class ScanItem : AppCompatActivity
    {
        Button ConfirmBtn;

        ImageView qrIV;
        View rootView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ScanItem);

            ConfirmBtn = FindViewById<Button>(Resource.Id.btn_confirm);
            // Each press creates a new SummaryDialog instance and shows it under the tag "dialog".
            ConfirmBtn.Click += delegate
            {
                SummaryDialog dialog = new SummaryDialog();
                dialog.Show(SupportFragmentManager, "dialog");
            };
          

        }



    }
}
