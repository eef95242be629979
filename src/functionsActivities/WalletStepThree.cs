/*
 * Shows a purchase form for a wallet payment, filled from the extras of the intent that opens it,
 * and posts the payment to a wallet API when Submit is tapped. OnCreate reads the member ID and
 * the merchant identifiers from the default shared preferences, reads the product fields from the
 * intent, and shows them in the form. Submit_Click runs three checks and then calls
 * SubmitWalletPost. That method builds a reference ID and a SHA-512 token, sends the payment as
 * JSON, and returns the decoded answer or null. Static views and setAmount let other screens fill
 * or open the form, and the subclass maps plan and top-up extras onto the same fields before the
 * base setup runs.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using aldevo.Models;
using aldevo.Wallet.Activity;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo.functionsActivities
{
    /// <summary>
    /// One payment form: product fields come from the launching intent, merchant identifiers come
    /// from preferences, and Submit sends the request and shows the result in a dialog.
    /// </summary>
    [Activity(Label = "WalletStepThree1")]
    public class WalletStepThree : AppCompatActivity
    {
        /// <summary>
        /// The underscore copies are set once in OnCreate; _prodcode and _prodsubcode are the codes
        /// sent with the payment, while category and product feed CatType and BillName.
        /// </summary>
        string MemberID, prodcode, prodsubcode, category, subcategory, product, proddesc, AgentCode, amt, prodname, balance, _prodcode, _prodsubcode, _category, _subcategory, _product, _proddesc, _prodname ,_Amt, _balance;
        string MID, TID, AuthKey, Channel;
        /// <summary>
        /// These hold the values loaded from preferences, and the request sends these rather than
        /// the matching parameters of SubmitWalletPost.
        /// </summary>
        string _MID, _TID, _Channel;
        private Android.Support.V7.Widget.Toolbar toolbar;
        private FrameLayout fragment_container;
        private BottomNavigationView bottomNavigation;
        EditText BeneAcctNo;
        Button submit;
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        double newamttv;
        TextView balancetv, categorytv, subcategorytv, amttv1;
        // The product lists write the picked amount here, also before the form is first shown.
        public static TextView prodcodetv = new TextView(Application.Context), prodsubcodetv = new TextView(Application.Context), producttv = new TextView(Application.Context), proddesctv = new TextView(Application.Context);
        string amount, dataMode, description, expireDays, planRenewal, planType, price, keyword;
        /// <summary>
        /// It starts as a detached EditText so writes made before OnCreate do not fail; OnCreate
        /// and OnResume point it at the form's field, whose text Submit sends as the amount.
        /// </summary>
        public static EditText amttv = new EditText(Application.Context);
        ProgressDialog progress;
        RelativeLayout rlBelnoria;
        Models.MdlCashpoolBalance GetBalanceData;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            SetContentView(Resource.Layout.functions_walletStep3);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            progress = new ProgressDialog(this);
            progress.SetCancelable(false);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Purchase Service";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = ViewStates.Gone;


            subcategorytv = FindViewById<TextView>(Resource.Id.tvsubcatergory);
            categorytv = FindViewById<TextView>(Resource.Id.tvcategory);
            // The static fields are switched from their detached placeholders to this layout's
            // views before the values are written below.
            prodcodetv = FindViewById<TextView>(Resource.Id.tvprodcode);
            prodsubcodetv = FindViewById<TextView>(Resource.Id.tvprodsubcode);
            producttv = FindViewById<TextView>(Resource.Id.tvproduct);
            proddesctv = FindViewById<TextView>(Resource.Id.tvproddesc);
            amttv = FindViewById<EditText>(Resource.Id.txtamount);
            submit = FindViewById<Button>(Resource.Id.btnSubmit);
            BeneAcctNo = FindViewById<EditText>(Resource.Id.etAccount);

            ImageView loadFiline = FindViewById<ImageView>(Resource.Id.imgSave);


            // SharedPreference 
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            // Without a stored member ID the request is sent with the agent code "NoAgent".
            MemberID = prefs.GetString("MemberID", "NoAgent");

            // Belnoria ID
            _MID = prefs.GetString("MID", "");
            AuthKey = prefs.GetString("AuthKey", "");
            _TID = prefs.GetString("TID", "");
            _Channel = prefs.GetString("Channel", "");

            // Get the Intent transfer
            MemberID = prefs.GetString("MemberID", "NoAgent");

            // Each GetString falls back to an empty string for a missing key, so absent extras
            // show as blank fields; the extras bundle itself must be present.
            prodcode = Intent.Extras.GetString("prodcode", "");
            prodsubcode = Intent.Extras.GetString("prodsubcode", "");
            product = Intent.Extras.GetString("product", "");
            prodcode = Intent.Extras.GetString("prodcode", "");
            proddesc = Intent.Extras.GetString("proddesc", "");
            amt = Intent.Extras.GetString("amt", "");
            category = Intent.Extras.GetString("category", "");
            subcategory = Intent.Extras.GetString("subcategory", "");
            amount = Intent.Extras.GetString("amount", "");
            dataMode = Intent.Extras.GetString("dataMode", "");
            description = Intent.Extras.GetString("description", "");
            expireDays = Intent.Extras.GetString("expireDays", "");
            keyword = Intent.Extras.GetString("keyword", "");
            planRenewal = Intent.Extras.GetString("planRenewal", "");
            planType = Intent.Extras.GetString("planType", "");
            price = Intent.Extras.GetString("price", "");
            planType = Intent.Extras.GetString("planType", "");
            // Only these underscore copies, and not the plan fields read above, reach the form and
            // the request.
            _subcategory = subcategory; _prodcode = prodcode; _prodsubcode = prodsubcode; _product = product; _proddesc = proddesc; _Amt = amt; _category = category;
            amttv.Text = _Amt;
            prodcodetv.Text = _prodcode;
            prodsubcodetv.Text = _prodsubcode;
            producttv.Text = _product;
            subcategorytv.Text = _subcategory;
            proddesctv.Text = _proddesc;
            producttv.Text = _product;
            categorytv.Text = _category;


            // SharedPreference
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            MemberID = prefs.GetString("MemberID", "NoAgent");

            // The handler is attached once per created activity, so a single tap starts a single
            // submit.
            submit.Click += Submit_Click;
           
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);

        }

        protected override void OnResume()
        {
            base.OnResume();
            // The product lists write the views of the form on top; Submit reads its own amount.
            prodcodetv = FindViewById<TextView>(Resource.Id.tvprodcode);
            prodsubcodetv = FindViewById<TextView>(Resource.Id.tvprodsubcode);
            producttv = FindViewById<TextView>(Resource.Id.tvproduct);
            proddesctv = FindViewById<TextView>(Resource.Id.tvproddesc);
            amttv = FindViewById<EditText>(Resource.Id.txtamount);
        }

        private async void Submit_Click(object sender, EventArgs e)
        {
            // The && chain stops at the first failing check, so at most one toast is shown; the
            // account is checked first, then the amount, then the merchant identifiers.
            if (ValidatebeneAcctNo() && ValidateAmt() && ValidateBelnoriaID())
            {
                // The dialog cannot be cancelled and keeps the form from a second submit until the
                // answer is in.
                progress.Show();
                // Apart from the member ID, amount, account, product codes, category and product,
                // every argument is fixed: action type "1", payment type "CS", and zeros
                // elsewhere; RefID, TxnDateTime and TxnID are replaced inside the method.
                WalletModel response = await SubmitWalletPost(
                MemberID,
                "0",
                "0",
                "1",
                amttv.Text,
                "0",
                BeneAcctNo.Text.ToString(),
                "0",
                0,
                "0",
                "0",
                "0",
                "0",
                "0",
                _prodcode,
                _prodsubcode,
                "0",
                "CS",
                "0",
                0,
                "0",
                "0",
                "0",
                category,
                product
                );

                // No answer (null) is a payment that is not successful.
                var boolval = response != null && response.resulttx;

                // Both branches dismiss the progress dialog only after showing the result dialog,
                // so the form stays blocked until the result is on screen.
                if (boolval == false)
                {
                    Android.App.AlertDialog alertDialog = new Android.App.AlertDialog.Builder(this).Create();
                    alertDialog.SetTitle("Payment Status");
                    alertDialog.SetMessage("Payment is not successful");
                    alertDialog.SetButton("OK", (c, ev) =>
                    {
                        return;
                    });
                    alertDialog.Show();
                    progress.SetTitle("Loading ....");
                    progress.Dismiss();
                }
                else
                {
                    Android.App.AlertDialog alertDialog = new Android.App.AlertDialog.Builder(this).Create();
                    alertDialog.SetTitle("Payment Status");
                    alertDialog.SetMessage("Payment is successful ");
                    alertDialog.SetButton("OK", (c, ev) =>
                    {

                        // OK on success resets the WalletStepOne balance through its static setter
                        // and opens that screen; this form is not finished here.
                        var intent = new Android.Content.Intent(this, typeof(WalletStepOne));
                        WalletStepOne.setBalance(0);
                        StartActivity(intent);
                    });
                    alertDialog.Show();
                    progress.Dismiss();
                }
            }
        }
        /// <summary>
        /// Builds and sends one sale request and returns the server's decoded answer, or null when
        /// sending, reading or decoding throws; the caller treats null the same as a failed result.
        /// </summary>
        public async Task<WalletModel> SubmitWalletPost(
            string AgentCode,
            string PinInfo,
            string AcctNumber,
            string ActType,
            string Amt,
            string AuthToken,
            string BeneAcctNo,
            string Channel,
            double cpBalance,
            string ErrMsg,
            string ICID,
            string Info,
            string MID,
            string Msg,
            string ProdCode,
            string ProdSubCode,
            string ProductInfo,
            string PymtType,
            string RefID,
            int Result,
            string TID,
            string TxnDateTime,
            string TxnID,
            string catergory,
            string subcategory
            )
        {
            Random rnd = new Random();
            // This gives a 22-character ID: the 7-character prefix plus 15 random letters or
            // digits; it is also used as TxnID.
            string reserveID = "ACL-OC-" + GetRandomString(rnd, 15);
            RefID = reserveID;
            // The token hashes the auth key, channel, MID, TID, reference ID and beneficiary
            // account, joined in this order, so changing the order or any field changes the token.
            string reserveApiKey = AuthKey + _Channel + _MID + _TID + reserveID + BeneAcctNo;

            // Only the date is sent, with no time part.
            TxnDateTime = DateTime.Now.ToString("yyyy-MM-dd");
            TxnID = RefID;
            string authToken = "";
            using (System.Security.Cryptography.SHA512 sha512Hash = System.Security.Cryptography.SHA512.Create())
            {
                //From String to byte array
                byte[] sourceBytes = System.Text.Encoding.UTF8.GetBytes(reserveApiKey);
                byte[] hashBytes = sha512Hash.ComputeHash(sourceBytes);
                // BitConverter gives pairs such as "3F-A0"; dropping the dashes and lowering the
                // case leaves 128 lowercase hex characters for the 64-byte hash.
                authToken = BitConverter.ToString(hashBytes).Replace("-", String.Empty); ;
                authToken = authToken.ToLower();
            }

            // Channel, MID and TID come from the preference fields rather than the parameters of
            // the same names, and CatType and BillName come from the category and product fields.
            var walletData = new WalletInfo
            {
                AgentCode = AgentCode,
                PinInfo = PinInfo,
                AcctNumber = AcctNumber,
                ActType = ActType,
                Amt = Amt,
                AuthToken = authToken,
                BeneAcctNo = BeneAcctNo,
                Channel = _Channel,
                cpBalance = cpBalance,
                ErrMsg = ErrMsg,
                ICID = ICID,
                Info = Info,
                MID = _MID,
                Msg = Msg,
                ProdCode = ProdCode,
                ProdSubCode = ProdSubCode,
                ProductInfo = ProductInfo,
                PymtType = PymtType,
                RefID = RefID,
                Result = Result,
                TID = _TID,
                TxnDateTime = TxnDateTime,
                TxnID = TxnID,
                CatType = category,
                BillName = product
            };
            var uri = Api("https://wallet-api.example/ws/api/Spinpool/DoSaleReserveModel");
            Console.WriteLine(JsonConvert.SerializeObject(walletData));

            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    // Whatever status the server answers with, its body is decoded as WalletModel;
                    // only an exception leads to the null return below.
                    var request = await client.PostAsync(uri,
                    new System.Net.Http.StringContent(JsonConvert.SerializeObject(walletData), System.Text.Encoding.UTF8, "application/json"));
                    Console.WriteLine(request);
                    return JsonConvert.DeserializeObject<WalletModel>(await request.Content.ReadAsStringAsync());
                }
            }
            catch (Exception)
            {
                // A failed request or a body that is not the answer gives no answer.
                return null;
            }
        }

        /// <summary>
        /// A value matching the pattern passes at once; otherwise the field fails, with a toast,
        /// only when it is empty or whitespace.
        /// </summary>
        private bool ValidatebeneAcctNo()
        {

            string beneAcctNoVal = BeneAcctNo.Text;
            int nameLength = BeneAcctNo.Text.ToString().Length;

            // The pattern has no anchors, so it matches "01", one digit other than 5, then seven
            // or eight digits anywhere in the text; "0123456789" matches.
            if (System.Text.RegularExpressions.Regex.IsMatch(beneAcctNoVal, "(01)([0-46-9])[0-9]{7,8}"))
            {
                return true;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(beneAcctNoVal))
                {
                    Toast.MakeText(this, "Please enter beneficiary account number", ToastLength.Short).Show();
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// This only checks that something was typed; the text is sent as it stands, without being
        /// parsed as a number.
        /// </summary>
        private bool ValidateAmt()
        {
            string myamount = amttv.Text;
            int nameLength = amttv.Text.ToString().Length;
            if (string.IsNullOrWhiteSpace(myamount))
            {
                Toast.MakeText(this, "Please enter amount in cents", ToastLength.Short).Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of the length nonzero random bytes, valued 1 to 255, picks a character by its
        /// remainder mod 62; for example, byte 65 gives 65 % 62 = 3, which is 'D'.
        /// </summary>
        public String GetRandomString(Random rnd, int length)
        {
            char[] chars2 = new char[62];
            chars2 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789".ToCharArray();
            byte[] rand = new byte[1];
            System.Security.Cryptography.RNGCryptoServiceProvider csprng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            csprng.GetNonZeroBytes(rand);

            rand = new byte[length];
            csprng.GetNonZeroBytes(rand);
            StringBuilder result = new StringBuilder(length);
            foreach (byte b in rand)
            {
                result.Append(chars2[b % chars2.Length]);
            }
            return result.ToString();
        }
        /// <summary>
        /// The purchase is blocked only when all four identifiers are blank; any one non-blank
        /// value is enough to pass.
        /// </summary>
        private bool ValidateBelnoriaID()
        {
            if (string.IsNullOrWhiteSpace(_MID) && string.IsNullOrWhiteSpace(_TID) && string.IsNullOrWhiteSpace(AuthKey) && string.IsNullOrWhiteSpace(_Channel))
            {
                Toast.MakeText(this, "You are not allowed to make any purchases", ToastLength.Short).Show();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every menu item, including the Up arrow, closes the form.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }

        /// <summary>
        /// Opens the form with the amount picked in a product list as the product to pay.
        /// </summary>
        internal static void setAmount(string product, string prodcode, string prodsubcode, string proddesc, string amt, string category, string subcategory)
        {
            // NewTask is needed because the activity is started from the application context
            // rather than from an activity.
            Intent intent = new Intent(Application.Context, typeof(WalletStepThree));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("product", product);
            intent.PutExtra("prodcode", prodcode);
            intent.PutExtra("prodsubcode", prodsubcode);
            intent.PutExtra("proddesc", proddesc);
            intent.PutExtra("amt", amt);
            intent.PutExtra("category", category);
            intent.PutExtra("subcategory", subcategory);
            Application.Context.StartActivity(intent);
        }
    }

    /// <summary>
    /// The Belnoria plan and top-up payment: the same form, which reads the plan extras
    /// (keyword, price) or the top-up's (TOPUPNAME, TOPUPDENO) as its product and amount.
    /// </summary>
    [Activity(Label = "WalletStepThreeBelnoria")]
    public class WalletStepThreeBelnoria : WalletStepThree
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The keyword wins when present; TOPUPNAME is used only when the keyword is missing,
            // so a plan with keyword "X" gets product "X".
            string product = Intent.Extras.GetString("keyword", Intent.Extras.GetString("TOPUPNAME", ""));
            // The extras are written into the intent before base.OnCreate, which reads them; the
            // product name doubles as the product code.
            Intent.PutExtra("product", product);
            Intent.PutExtra("prodcode", product);
            // The amount falls back from price to TOPUPDENO in the same way; for example, a top-up
            // with TOPUPDENO "50" and no price gets amt "50".
            Intent.PutExtra("amt", Intent.Extras.GetString("price", Intent.Extras.GetString("TOPUPDENO", "")));
            base.OnCreate(savedInstanceState);
        }
    }
}
