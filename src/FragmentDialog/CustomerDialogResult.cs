/*
 * Shows the result of a customer scan upload in a title-less dialog. It reads the customer name,
 * card number, receipt number and item count from the default shared preferences under the keys
 * shown. The static flag LoginMainPage.AgentsSellerBuyer.UploadStatuesDone decides between the
 * success and failure display. A single-play animation and a click sound start when the view is
 * built. Done dismisses the dialog and sets the flag back to false, so the next result dialog
 * starts from failure unless an upload sets it again.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;

namespace aldevo.FragmentDialog
{
    [Activity(Label = "CustomergResult")]
    public class CustomerDialogResult : DialogFragment
    {
        /// <summary>
        /// Being static, the animation view is shared by every instance and is replaced on each
        /// OnCreateView.
        /// </summary>
        static LottieAnimationView animation_view;

        TextView AgentnameTxtv;
        TextView AgentCodeTxtv;
        TextView TotalScanTxtV, receiptnoTxtV;
        TextView UploadDAteTxtVTxtV;
        TextView UploadStatuesTxtV;
        Button DoneBtn;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        string AgentSellerCode_Login, AgentBuyerCode_AgentFrg, CustomerCardNo, CustomerFirstLastName, GReciptNumber, GetTottalPriceDecim, TotalItemsScanned;
        int PendingAgentItems_agentscanitems, PendingCustomerItems_Customerscanitems, PendingStockistItems_Stockistscanitems;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog = base.OnCreateDialog(savedInstanceState);
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return dialog;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.result_popup_dialog, container, false);
            prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            editor = prefs.Edit();
            // Missing string preferences fall back to "NoAgent" and missing counts to 0, so the
            // success view can show "NoAgent" as a name or number.
            AgentSellerCode_Login = prefs.GetString("AgentSellerCode_Login", "NoAgent");
            AgentBuyerCode_AgentFrg = prefs.GetString("AgentBuyerCode_AgentFrg", "NoAgent");
            PendingAgentItems_agentscanitems = prefs.GetInt("PendingAgentItems_agentscanitems", 0);
            PendingCustomerItems_Customerscanitems = prefs.GetInt("PendingCustomerItems_Customerscanitems", 0);
            PendingStockistItems_Stockistscanitems = prefs.GetInt("PendingStockistItems_Stockistscanitems", 0);
            CustomerCardNo = prefs.GetString("AgentBuyerDetailsCardNo_CustomerFrg", "NoAgent");
            CustomerFirstLastName = prefs.GetString("CustomerFirstLastName_CustomerFrg", "NoAgent");
            GReciptNumber = prefs.GetString("GReciptNumber_CustomerScanItems", "NoAgent");
            GetTottalPriceDecim = prefs.GetString("GetTottalPriceDecim_CustomerScanItems", "NoAgent");
            TotalItemsScanned = prefs.GetString("TotalItemsScanned_CustomerScanItems", "NoAgent");

            AgentnameTxtv = view.FindViewById<TextView>(Resource.Id.ResultAgent_buyername);
            AgentCodeTxtv = view.FindViewById<TextView>(Resource.Id.ResultAgent_buyerID);
            TotalScanTxtV = view.FindViewById<TextView>(Resource.Id.ResultAgent_totalscanned);
            receiptnoTxtV = view.FindViewById<TextView>(Resource.Id.ResultAgent_receiptno);
            UploadDAteTxtVTxtV = view.FindViewById<TextView>(Resource.Id.ResultDate);
            UploadStatuesTxtV = view.FindViewById<TextView>(Resource.Id.ResultStatues);
            // Shows today's UTC date in the device culture's long date pattern. Near midnight this
            // can differ from the local date.
            UploadDAteTxtVTxtV.Text = DateTime.UtcNow.ToLongDateString();

            // On success the four fields show the stored customer values in a green status. On
            // failure they are blanked and the status turns red.
            if (LoginMainPage.AgentsSellerBuyer.UploadStatuesDone == true)
            {
                UploadStatuesTxtV.Text = "Success";
                UploadStatuesTxtV.SetTextColor(Color.ParseColor("#008000"));
                AgentnameTxtv.Text = CustomerFirstLastName;
                AgentCodeTxtv.Text = CustomerCardNo;
                TotalScanTxtV.Text = TotalItemsScanned;
                receiptnoTxtV.Text = GReciptNumber;
            }
            else if (LoginMainPage.AgentsSellerBuyer.UploadStatuesDone == false)
            {
                UploadStatuesTxtV.Text = "FAILD";
                UploadStatuesTxtV.SetTextColor(Color.Red);
                AgentnameTxtv.Text = "";
                AgentCodeTxtv.Text = "";
                TotalScanTxtV.Text = "";
                receiptnoTxtV.Text = "";

            }

            DoneBtn = view.FindViewById<Button>(Resource.Id.donebtn);
            DoneBtn.Click += DoneBtn_Click;



            animation_view = view.FindViewById<LottieAnimationView>(Resource.Id.animation_import);
            animation_view.SetAnimation("Logo/result_done_good_to_go.json");
            animation_view.Loop(false);
            animation_view.PlayAnimation();


            // PlaySoundEffect plays nothing unless sound effects are enabled on the view, so they
            // are switched on first.
            animation_view.SoundEffectsEnabled = true;
            animation_view.PlaySoundEffect(SoundEffects.Click);


            return view;
        }



        /// <summary>
        /// Dismisses first, then sets the shared flag to false. A later result dialog then shows
        /// failure until an upload marks success again.
        /// </summary>
        private void DoneBtn_Click(object sender, EventArgs e)
        {
            this.Dismiss();
            LoginMainPage.AgentsSellerBuyer.UploadStatuesDone = false;

        }
    }
}
