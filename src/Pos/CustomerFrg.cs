/*
 * This fragment identifies the customer at the start of a point-of-sale flow. It can look up an
 * existing customer by the typed or scanned code with a GET request, then fill the form and lock
 * it. It can also register a new customer by posting the validated form as JSON. Both success
 * paths write the lookup code, card number and full name to default shared preferences before
 * starting CustomerScanItem. The checkedsuccess flag carries the lookup outcome to the Next
 * button. OnCreateView must run before any handler, because it binds every view field the handlers
 * use.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using Android.Text;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using Android.Views.InputMethods;
using Plugin.Connectivity;
using System.Net.Http;
using Newtonsoft.Json;
using aldevo.Models;
using Android.Support.V4.App;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.Content.Res;
using Android.Graphics.Drawables;
using System.Threading.Tasks;
using static Android.Widget.TextView;
using ZXing.Mobile;

namespace aldevo.Pos
{
    /// <summary>
    /// Holds the form's views and state as fields; every handler below assumes OnCreateView has
    /// already filled them.
    /// </summary>
    public class CustomerFrg : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Created in OnCreateView after MobileBarcodeScanner.Initialize; OnResume takes scan
        /// results from LoginMainPage.AgentsSellerBuyer rather than from this field.
        /// </summary>
        MobileBarcodeScanner scanner;
        string AgentCodeSCanResult;

        //checking agent role
        EditText CheckACustomerTxt;
        Button CheckBtn;

        //customer information
        EditText CustomerNameETxt;
        EditText CustomerLastNameETxt;
        EditText CustomerICTxt;
        EditText ContactNoTxt;
        EditText emailEtext;
        EditText companyNameETxt;
        TextView CustomerDOBTxtV;
        //continue shopping
        Button NextBtn;

        //preferance
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        /// <summary>
        /// True only after a lookup returns Existed without Error. The register link, a lookup that
        /// finds no customer, and a non-OK status all set it to false. When it is true,
        /// NextBtn_Click goes straight to item scanning without registering.
        /// </summary>
        bool checkedsuccess;

        //textinputlayout
        TextInputLayout CustomerNameETxt_layout;
        TextInputLayout CustomerLastNameETxt_layout;
        TextInputLayout CustomerICTxt_layout;
        TextInputLayout ContactNoTxt_layout;
        TextInputLayout emailEtext_layout;

        TextView RegisterCustomerTxtV;

        /// <summary>
        /// Colour strip showing state: black while a lookup runs, red for an empty lookup box or a
        /// failed registration, gray after a successful registration.
        /// </summary>
        View CheckView;

        LinearLayout mainLinear;

        /// <summary>
        /// Read from preferences with "NoAgent" as the default and sent as the ReferralID of each
        /// new customer.
        /// </summary>
        string MemberID;

        /// <summary>
        /// Holds the last registration reply; it is set to null when the request throws, and the ?.
        /// check in NextBtn_Click relies on that.
        /// </summary>
        CustomerProfileMdlGeneral customerProfileMdlGeneral;
        string PostURL;

        /// <summary>
        /// Used by ValidateEmail; validEmail checks the form field against Android's built-in email
        /// pattern instead.
        /// </summary>
        System.Text.RegularExpressions.Regex EmailRegex = new System.Text.RegularExpressions.Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,3})+)$");

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            View view = inflater.Inflate(Resource.Layout.CustomerFrgLayout, container, false);
            // The scanner library must be initialized with the application before a
            // MobileBarcodeScanner is constructed.
            MobileBarcodeScanner.Initialize(Activity.Application);
            scanner = new MobileBarcodeScanner();

            //preferance
            prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            // This editor is used for the registration success path; CheckCustomerInfo opens a
            // fresh one before saving lookup data.
            editor = prefs.Edit();

            // Fetched once per view creation, so a MemberID changed later in preferences is not
            // seen until the view is rebuilt.
            MemberID = prefs.GetString("MemberID", "NoAgent");

            CustomerNameETxt_layout = view.FindViewById<TextInputLayout>(Resource.Id.CustomerNameETxt_layout);
            CustomerLastNameETxt_layout = view.FindViewById<TextInputLayout>(Resource.Id.CustomerLastNameETxt_layout);
            CustomerICTxt_layout = view.FindViewById<TextInputLayout>(Resource.Id.CustomerICTxt_layout);
            ContactNoTxt_layout = view.FindViewById<TextInputLayout>(Resource.Id.ContactNoTxt_layout);
            emailEtext_layout = view.FindViewById<TextInputLayout>(Resource.Id.emailEtext_layout);
            //customer information
            CustomerNameETxt = view.FindViewById<EditText>(Resource.Id.CustomerNameETxt);
            // The name and company fields are upper-cased as they are typed, so the values sent to
            // the server arrive in capitals.
            CustomerNameETxt.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterAllCaps() });
            CustomerLastNameETxt = view.FindViewById<EditText>(Resource.Id.CustomerLastNameETxt);
            CustomerLastNameETxt.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterAllCaps() });
            CustomerICTxt = view.FindViewById<EditText>(Resource.Id.CustomerICTxt);
            ContactNoTxt = view.FindViewById<EditText>(Resource.Id.ContactNoTxt);
            // The 11-character cap matches ValidContactNo, which accepts exactly 11 characters.
            // Longer input is blocked at typing, and shorter input, for example 10 digits, fails
            // validation.
            ContactNoTxt.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(11) });
            // The watcher and the key listener share KeyListener.KeyDel: the listener sets it on
            // the delete key, and the watcher clears it on the next text change.
            ContactNoTxt.AddTextChangedListener(new PhoneTextWatcher(ContactNoTxt));
            ContactNoTxt.SetOnKeyListener(new KeyListener());
            // ClassNumber shows a numeric keypad, so only digits are normally entered.
            ContactNoTxt.InputType = Android.Text.InputTypes.ClassNumber;
            emailEtext = view.FindViewById<EditText>(Resource.Id.emailEtext);
            companyNameETxt = view.FindViewById<EditText>(Resource.Id.companyNameETxt);
            companyNameETxt.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterAllCaps() });
            CustomerDOBTxtV =  view.FindViewById<TextView>(Resource.Id.CustomerDOBTxtV);
            // The date of birth is only set through the picker dialog, never by typing.
            CustomerDOBTxtV.Click += CustomerDOBTxtV_Click;
            //checking agent role
            CheckACustomerTxt = view.FindViewById<EditText>(Resource.Id.CheckACustomerTxt);
            // The keyboard's Search action hides the soft keyboard and runs the same path as
            // tapping Check. Other actions are left unhandled so their default behaviour
            // continues.
            CheckACustomerTxt.EditorAction += (sender, e) =>
            {
                if (e.ActionId == ImeAction.Search)
                {
                    InputMethodManager imm = ((InputMethodManager)Activity.GetSystemService(Context.InputMethodService));
                    imm.ToggleSoftInput(0, 0);
                    e.Handled = true;
                    // CheckBtn is assigned a few lines below, but this lambda only runs on a later
                    // editor action, so the field is set by then.
                    CheckBtn.PerformClick();
                }
                else
                {
                    e.Handled = false;
                }
            };
            // The Check button starts the customer lookup through CheckBtn_Click.
            CheckBtn = view.FindViewById<Button>(Resource.Id.CheckBtn);
            CheckBtn.Click += CheckBtn_Click;
            //continue shopping
            RegisterCustomerTxtV = view.FindViewById<TextView>(Resource.Id.RegisterCustomerTxtV);
            // The register link clears a looked-up customer and opens the form for a new one; it
            // stays disabled until a lookup succeeds.
            RegisterCustomerTxtV.Click += RegisterCustomerTxtV_Click;

            NextBtn = view.FindViewById<Button>(Resource.Id.NextBtn);
            NextBtn.Click += NextBtn_Click;

            mainLinear = view.FindViewById<LinearLayout>(Resource.Id.mainLinear);
            CheckView = view.FindViewById<View>(Resource.Id.CheckView);

            return view;
        }

        /// <summary>
        /// Resets the form for entering a new customer. It drops the lookup result, greys out and
        /// disables the link again, and empties and re-enables every field. It also clears the
        /// validation errors so stale messages from a previous attempt do not stay shown.
        /// </summary>
        private void RegisterCustomerTxtV_Click(object sender, EventArgs e)
        {
            checkedsuccess = false;
            RegisterCustomerTxtV.Enabled = false;
            //continue shopping
            RegisterCustomerTxtV.Background = null;
            RegisterCustomerTxtV.SetTextColor(Android.Graphics.Color.Gray);
            //checking agent role
            CustomerNameETxt.Text = "";
            CustomerLastNameETxt.Text = "";
            CustomerICTxt.Text = "";
            ContactNoTxt.Text = "";
            emailEtext.Text = "";
            companyNameETxt.Text = "";
            CustomerDOBTxtV.Text = "";
            CustomerNameETxt.Enabled = true;
            CustomerLastNameETxt.Enabled = true;
            CustomerICTxt.Enabled = true;
            ContactNoTxt.Enabled = true;
            emailEtext.Enabled = true;
            companyNameETxt.Enabled = true;
            CustomerDOBTxtV.Enabled = true;
            CustomerNameETxt_layout.ErrorEnabled = false;
            CustomerLastNameETxt_layout.ErrorEnabled = false;
            CustomerICTxt_layout.ErrorEnabled = false;
            ContactNoTxt_layout.ErrorEnabled = false;
            emailEtext_layout.ErrorEnabled = false;
        }

        /// <summary>
        /// Opens a date picker preset to today, which is also the latest date of birth it takes. The
        /// picker's month is zero-based, hence Month - 1.
        /// </summary>
        private void CustomerDOBTxtV_Click(object sender, EventArgs e)
        {
            DateTime CurrentDate = DateTime.Today;
            DatePickerDialog datePickerDialog = new DatePickerDialog(Activity, OnDateSet, CurrentDate.Year, CurrentDate.Month - 1, CurrentDate.Day);
            datePickerDialog.DatePicker.MaxDate = new DateTimeOffset(CurrentDate).ToUnixTimeMilliseconds();
            datePickerDialog.Show();
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Stored as day/month/year with two-digit day and month, so 5 March 2001 becomes
            // "05/03/2001".
            CustomerDOBTxtV.Text = (e.Date.ToString("dd/MM/yyyy"));
        }

        //chich agent code 
        private async void CheckBtn_Click(object sender, EventArgs e)
        {
            // An empty lookup box only turns the strip red; no request is sent.
            if (CheckACustomerTxt.Text != "")
            {
                CheckView.SetBackgroundColor(Android.Graphics.Color.Black);
                // Awaiting keeps the form updates in CheckCustomerInfo on the UI thread once the
                // reply arrives; the returned string is not used here.
                await CheckCustomerInfo(CheckACustomerTxt.Text);
            }
            else
            {
                CheckView.SetBackgroundColor(Android.Graphics.Color.Red);
            }
        }

        /// <summary>
        /// Looks up a customer by card number, IC or mobile. On a found customer it fills and locks
        /// the form, saves three preference values and sets checkedsuccess. It returns the raw body
        /// or a status text, and reports failures with toasts.
        /// </summary>
        public async Task<string> CheckCustomerInfo(string CusCardNumber)
        {
            // The lookup value is appended as the Ic_Mobile query parameter of the request URL.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(MainActivity_MVVM.URLSource.Api("https://aldevo.example/aldevo_ws/api/Customer/CheckCustomer?Ic_Mobile=" + CusCardNumber));
            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse response = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Get the stream containing content
                        // returned by the server.
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        String result =  reader.ReadToEnd();

                        // The body is parsed before the emptiness check. An empty body parses to
                        // null and then takes the empty-body return below.
                        CustomerProfileMdlGeneral2 data = JsonConvert.DeserializeObject<CustomerProfileMdlGeneral2>(result);

                        if (string.IsNullOrWhiteSpace(result))
                        {
                            return response.StatusCode + "Response contained an empty body...";
                        }
                        else
                        {
                            // Error is checked before Existed, so a reply with both flags set
                            // counts as not found.
                            if(data.Error == true)
                            {
                                Toast.MakeText(Activity, "Customer Not Found", ToastLength.Short).Show();
                            }
                            else if(data.Existed == true)
                            {
                                // A found customer enables the register link, which now serves to
                                // clear this customer and start a new entry.
                                RegisterCustomerTxtV.Enabled = true;
                                RegisterCustomerTxtV.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.button_greenblacklayers);
                                RegisterCustomerTxtV.SetTextColor(Android.Graphics.Color.White);

                                prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);

                                editor = prefs.Edit();

                                CustomerProfileMdl mdl = data.mdl;

                                // Clearing ScannerClosed stops OnResume from repeating the lookup
                                // with the same scan result when the fragment resumes.
                                LoginMainPage.AgentsSellerBuyer.ScannerClosed = false;

                                CustomerNameETxt.Text = mdl.First_Name;
                                CustomerLastNameETxt.Text = mdl.Last_Name;
                                CustomerICTxt.Text = mdl.IC_No;
                                ContactNoTxt.Text = mdl.Contact_No;
                                emailEtext.Text = mdl.Email;
                                CustomerDOBTxtV.Text = mdl.DOB;

                                // Saves the code typed in the lookup box, the card number and the
                                // full name. Commit writes them at once, before the user can press
                                // Next.
                                editor.PutString("AgentBuyerCode_AgentFrg", CheckACustomerTxt.Text);
                                editor.PutString("AgentBuyerDetailsCardNo_CustomerFrg", mdl.cardno);
                                editor.PutString("CustomerFirstLastName_CustomerFrg", mdl.First_Name + " " + mdl.Last_Name);
                                editor.Commit();

                                // Fields filled from the server are locked so the shown customer
                                // cannot be edited. The company field is locked as well, even
                                // though the lookup does not fill it.
                                CustomerNameETxt.Enabled = false;
                                CustomerLastNameETxt.Enabled = false;
                                CustomerICTxt.Enabled = false;
                                ContactNoTxt.Enabled = false;
                                emailEtext.Enabled = false;
                                companyNameETxt.Enabled = false;
                                CustomerDOBTxtV.Enabled = false;

                                checkedsuccess = true;
                            }
                            else
                            {
                                checkedsuccess = false;
                                Toast.MakeText(Activity, "Customer Not Found check again", ToastLength.Short).Show();
                            }
                        }
                        // The body is returned whether or not a customer was found.
                        return result;
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        checkedsuccess = false;
                        Toast.MakeText(Activity, "Connection Timeout:", ToastLength.Short).Show();
                        return response.StatusCode.ToString();
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        checkedsuccess = false;
                        Toast.MakeText(Activity, "Connection Timeout:" + response.StatusCode, ToastLength.Short).Show();
                        return response.StatusCode.ToString();
                    }
                    else
                    {
                        checkedsuccess = false;
                        return response.StatusCode.ToString();
                    }
                }

            }
            catch (Exception ex) when (ex is WebException || ex is JsonException)
            {
                // Any WebException, including HTTP error statuses, and a body that is not JSON end
                // up here with the same toast. checkedsuccess keeps its previous value.
                Toast.MakeText(Activity, "Connection Timeout C1", ToastLength.Short).Show();
                return ex.ToString();
            }
        }

        /// <summary>
        /// Turns a scan result into a message: the barcode text, or a cancel note when the result
        /// is null or empty. The toast is posted through RunOnUiThread so it runs on the UI thread
        /// whichever thread calls this.
        /// </summary>
        void HandleScanResult(ZXing.Result result)
        {
            string msg = "";

            if (result != null && !string.IsNullOrEmpty(result.Text))
                msg = "Found Barcode: " + result.Text;
            else
                msg = "Scanning Canceled!";

            Activity.RunOnUiThread(() => {
                Toast.MakeText(Activity, msg, ToastLength.Short).Show();
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            // The permission request is not awaited; OnResume carries on while the system prompt
            // is shown.
            if (ZXing.Net.Mobile.Android.PermissionsHandler.NeedsPermissionRequest(Activity))
            {
                // Android M Permission check for Camera
                ZXing.Net.Mobile.Android.PermissionsHandler.RequestPermissionsAsync(Activity);
            }

            // After the scanner screen closes with a non-empty result, that result is looked up as
            // if it had been typed. The call is not awaited, so its form updates happen later,
            // once the reply arrives.
            if (LoginMainPage.AgentsSellerBuyer.ScannerClosed)
            {
                if (LoginMainPage.AgentsSellerBuyer.ScanResult != "")
                {
                    CheckCustomerInfo(LoginMainPage.AgentsSellerBuyer.ScanResult);
                }
            }

        }

        //validation
        private async void NextBtn_Click(object sender, EventArgs e)
        {
            // Because && short-circuits, checks stop at the first failing field. For example, an
            // empty first name leaves any contact or email errors unshown. Validation also runs
            // before the lookup flag is tested, so error labels can appear even when a lookup
            // already succeeded.
            bool valid = ValidCustomerName() && ValidContactNo() && validEmail();
            if (CrossConnectivity.Current.IsConnected == true)
            {
                // A customer found by lookup skips registration and goes straight to item
                // scanning.
                if (checkedsuccess == true)
                {
                    Intent intent = new Intent(Activity, typeof(CustomerScanItem));
                    StartActivity(intent);
                }
                else if (CheckACustomerTxt.Text == "" && valid == false)
                {
                    CustomerNameETxt_layout.ErrorEnabled = false;
                    Android.Views.Animations.Animation anim = Android.Views.Animations.AnimationUtils.LoadAnimation(Activity, Resource.Animation.shake);
                    mainLinear.StartAnimation(anim);
                }
                else if (valid == true)
                {
                    try
                    {
                        // Only these three exception types are caught. Any other exception from
                        // the request propagates out of this async void handler.
                        customerProfileMdlGeneral = await RegisterCustomer();
                    }
                    catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonException)
                    {
                        customerProfileMdlGeneral = null;
                    }

                    // No reply (network failure, empty or non-JSON body) counts as a failed try.
                    if (customerProfileMdlGeneral?.Error == false)
                    {
                        // Inside this branch the duplicate flags are tested in order, mobile and
                        // then email. The first one set marks its field and stops, so at most one
                        // duplicate error shows per attempt.
                        if(customerProfileMdlGeneral.ICNOExistedBefore == false)
                        {
                            if(customerProfileMdlGeneral.MobileExistedBefore == true)
                            {
                                ContactNoTxt_layout.ErrorEnabled = true;
                                ContactNoTxt_layout.Error = "Phone number already existed";
                            }
                            else if (customerProfileMdlGeneral.ICNOExistedBefore == true)
                            {
                                CustomerICTxt_layout.ErrorEnabled = true;
                                CustomerICTxt_layout.Error = "Ic number already existed";
                            }
                            else if (customerProfileMdlGeneral.EmailExistedBefore == true)
                            {
                                emailEtext_layout.ErrorEnabled = true;
                                emailEtext_layout.Error = "Email already existed";
                            }
                            else if (customerProfileMdlGeneral.Success == true)
                            {
                                // On success the new card number, name and mobile (as the lookup
                                // code) replace any earlier customer's before moving on to item scanning.
                                CustomerProfileMdl mdl = customerProfileMdlGeneral.mdl;
                                Intent intent = new Intent(Activity, typeof(CustomerScanItem));
                                editor.PutString("AgentBuyerCode_AgentFrg", mdl.Contact_No);
                                editor.PutString("AgentBuyerDetailsCardNo_CustomerFrg", mdl.cardno);
                                editor.PutString("CustomerFirstLastName_CustomerFrg", mdl.First_Name + " " + mdl.Last_Name);
                                editor.Commit();
                                // Gray marks a registration that succeeded.
                                CheckView.SetBackgroundColor(Android.Graphics.Color.Gray);
                                StartActivity(intent);
                            }
                            else
                            {
                                CheckView.SetBackgroundColor(Android.Graphics.Color.Red);
                                Toast.MakeText(Activity, "Error CR 001: Faild to register customer", ToastLength.Short).Show();
                            }
                        }
                        else
                        {
                            // A reply saying the IC number was already registered blocks
                            // registration with a toast; no field is marked.
                            CheckView.SetBackgroundColor(Android.Graphics.Color.Red);
                            Toast.MakeText(Activity, "Customer registerd before", ToastLength.Short).Show();
                        }
                    }
                    else
                    {
                        CheckView.SetBackgroundColor(Android.Graphics.Color.Red);
                        Toast.MakeText(Activity, "Error CR 002: Please try again", ToastLength.Short).Show();
                    }
                }
            }
            else
            {
                // With no connection, nothing is validated against the server and only a dialog is
                // shown.
                CheckInternetCon();
            }
        }

        /// <summary>
        /// The JSON body sent to InsertCustomer. With Newtonsoft's defaults, each property name
        /// becomes a JSON key unchanged.
        /// </summary>
        public class CustomerPara
        {
            public string FirstName { get; set; }
            public string Mobile { get; set; }
            public string Email { get; set; }
            public string Address { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string Race { get; set; }
            public string ReferralID { get; set; }
        }

        /// <summary>
        /// Posts the new customer as JSON and returns the parsed reply. Network errors are not
        /// caught here and go up to the caller, which treats them as a failed try.
        /// </summary>
        public async Task<CustomerProfileMdlGeneral> RegisterCustomer()
        {
            // The URL is kept in the PostURL field and rebuilt on every registration.
            PostURL = MainActivity_MVVM.URLSource.Api("https://aldevo.example/aldevo_ws/api/Customer/InsertCustomer");

            CustomerPara customer = new CustomerPara();
            customer.FirstName = CustomerNameETxt.Text;
            // The referral is the logged-in member ID read in OnCreateView, or "NoAgent" if none
            // is stored.
            customer.ReferralID = MemberID;
            customer.Mobile = ContactNoTxt.Text;
            customer.Email = emailEtext.Text;
            // The address fields are set to empty strings rather than left null, so they serialize
            // as "" instead of null.
            customer.Address = "";
            customer.City = "";
            customer.Country = "";
            customer.PostalCode = "";
            customer.Race = "";
            customer.State = "";

            HttpClient client = new HttpClient();

            // The response status is not checked. Whatever body comes back is parsed, so a
            // non-JSON error page raises a JsonException in the caller.
            var response = await client.PostAsync(PostURL, new StringContent(JsonConvert.SerializeObject(customer), Encoding.UTF8, "application/json"));
            var result = await response.Content.ReadAsStringAsync();
            // An empty body deserializes to null, which the caller treats as a failed attempt
            // through its ?. check.
            return JsonConvert.DeserializeObject<CustomerProfileMdlGeneral>(result);
        }

        //*************************** validation
        private bool ValidCustomerName()
        {
            if (string.IsNullOrWhiteSpace(CustomerNameETxt.Text))
            {
                CustomerNameETxt_layout.ErrorEnabled = true;
                CustomerNameETxt_layout.Error = "First name is required";
                return false;
            }
            else
            {
                CustomerNameETxt_layout.ErrorEnabled = false;
                return true;
            }

        }
        /// <summary>
        /// Follows the same pattern as ValidCustomerName for the last name field.
        /// </summary>
        private bool ValidCustomerLastName()
        {
            if (string.IsNullOrWhiteSpace(CustomerLastNameETxt.Text))
            {
                CustomerLastNameETxt_layout.ErrorEnabled = true;
                CustomerLastNameETxt_layout.Error = "Last name is required";
                return false;
            }
            else
            {
                CustomerLastNameETxt_layout.ErrorEnabled = false;
                return true;
            }
        }
        /// <summary>
        /// Follows the same pattern for the IC number field; only emptiness is checked, not the
        /// format.
        /// </summary>
        private bool ValidICNumber()
        {
            if (string.IsNullOrWhiteSpace(CustomerICTxt.Text))
            {
                CustomerICTxt_layout.ErrorEnabled = true;
                CustomerICTxt_layout.Error = "IC number is required";
                return false;
            }
            else
            {
                CustomerICTxt_layout.ErrorEnabled = false;
                return true;
            }
        }

        //check contact number
        private bool ValidContactNo()
        {
            // Length is read before the whitespace check. Either way, anything other than exactly
            // 11 characters fails, for example "0123456789" with 10 digits.
            var length = ContactNoTxt.Text.Length;
            if (string.IsNullOrWhiteSpace(ContactNoTxt.Text))
            {
                ContactNoTxt_layout.ErrorEnabled = true;
                ContactNoTxt_layout.Error = "Contact number is required";
                return false;
            }
            else if (length < 11 || length > 11)
            {
                ContactNoTxt_layout.ErrorEnabled = true;
                ContactNoTxt_layout.Error = "Please enter a correct phone number";
                return false;
            }
            else
            {
                ContactNoTxt_layout.ErrorEnabled = false;
                return true;
            }
        }

        /// <summary>
        /// Returns false for blank input; otherwise the result of the EmailRegex match. It shows no
        /// error on the form.
        /// </summary>
        public bool ValidateEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }
            else
            {
                return EmailRegex.IsMatch(email);
            }
        }

        /// <summary>
        /// Checks the email field for emptiness, then against Android's EmailAddress pattern. Each
        /// failure shows its own message, and a pass clears the error.
        /// </summary>
        private bool validEmail()
        {
            if (string.IsNullOrWhiteSpace(emailEtext.Text))
            {
                emailEtext_layout.ErrorEnabled = true;
                emailEtext_layout.Error = "Email is required";
                return false;
            }
            else if (!Android.Util.Patterns.EmailAddress.Matcher(emailEtext.Text).Matches())
            {
                emailEtext_layout.ErrorEnabled = true;
                emailEtext_layout.Error = "Check your Email format, Example: Name@Gmail.com";
                return false;
            }
            else
            {
                emailEtext_layout.ErrorEnabled = false;
                return true;
            }
        }

        public class ScannedCustomerInfo
        {
            public string Name { get; set; }
            public string ID { get; set; }
            public string HP { get; set; }
        }

        /// <summary>
        /// Shows a one-button connection error dialog; SetButton2 places OK in the negative-button
        /// slot, and tapping it hides the dialog.
        /// </summary>
        protected void CheckInternetCon()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            AlertDialog aleartdialog = alert.Create();
            aleartdialog.SetTitle("Connection error");
            aleartdialog.SetIcon(Resource.Drawable.exclamatoryIcon);
            aleartdialog.SetMessage("Please Check your internet connection");
            aleartdialog.SetButton2("OK", (s, ev) =>
            {
                aleartdialog.Hide();
            });
            aleartdialog.Show();
        }

        /// <summary>
        /// Watches the contact field's text changes together with KeyListener. It records the after
        /// count given before each change, and on each change it clears the delete flag if one was
        /// set.
        /// </summary>
        public class PhoneTextWatcher : Java.Lang.Object, ITextWatcher
        {
            int mAfter;
            bool mFormatting;
            EditText eText;
            public PhoneTextWatcher(EditText text)
            {
                eText = text;
            }

            public void AfterTextChanged(IEditable s)
            {
            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                mAfter = after;
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                // When the last key was not delete, only the current length is read. Otherwise the
                // flag is reset, so the next change starts from zero.
                if (KeyListener.KeyDel == 0)
                {
                    var length = eText.Text.Length;
                }
                else
                {
                    KeyListener.KeyDel = 0;
                }

            }
        }

        /// <summary>
        /// KeyDel is static, so all fields using this listener share one flag; it is 1 only right
        /// after the delete key.
        /// </summary>
        public class KeyListener : Java.Lang.Object, View.IOnKeyListener
        {
            public static int KeyDel { get; set; }
            public bool OnKey(View v, Keycode keyCode, KeyEvent e)
            {
                if (keyCode == Keycode.Del)
                {
                    KeyDel = 1;
                }
                else
                {
                    KeyDel = 0;
                }
                // Returning false leaves the key event unconsumed, so the delete key still removes
                // text normally.
                return false;

            }
        }
    }
}
