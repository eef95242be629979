/*
 * Shows the fields of a Spinpool wallet response in a dialog and can post the values shown back to
 * a web API as JSON. NewInstance stores the caller's bundle as the fragment arguments and copies
 * its "title" entry into a static field. OnCreateView binds nine TextViews and two buttons. The
 * button with id btnRetry reads eight of those TextViews and passes their text to
 * PostWalletResponse, and the complete button dismisses the dialog found under the "dialog" tag.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using aldevo.Models;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo.Dialogs
{
    /// <summary>
    /// Dialog for Quick improvement Instant access in actions
    /// </summary>
    [Activity(Label = "SpinpoolDialog")]
    public class SpinpoolDialog : DialogFragment
    {
       

            private TextView headerTittleTxt;
            TextView cpBalanceTv;
            TextView ErrMsgTv;
            TextView InfoTv;
            TextView MsgTv;
            TextView ProductInfoTv;
            TextView RefIDTv;
            TextView ResultTv;
            TextView TxnIDTv;

            /// <summary>
            /// Built once per instance through URLSource.Api when the fragment object is
            /// constructed, before any view exists.
            /// </summary>
            private string URLSpinpoolResponse = Api("https://api.example/ws/api/Spinpool/DoSaleReserveModelResponse");

            /// <summary>
            /// Static, so it holds the title from the most recent NewInstance call and is shared by
            /// every SpinpoolDialog.
            /// </summary>
            public static string tittle;

            private Button btnComplete;
            private Button btnViewResponse;

            public static SpinpoolDialog NewInstance(Bundle bundle)
            {
                SpinpoolDialog dialogFragment = new SpinpoolDialog();
                dialogFragment.Arguments = bundle;
                // GetString is called on the bundle directly, so a null bundle throws a
                // NullReferenceException here; a missing "title" key gives null.
                tittle = bundle.GetString("title");

                return dialogFragment;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                var dialog = base.OnCreateDialog(savedInstanceState);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                return dialog;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {

                View view = inflater.Inflate(Resource.Layout.spinpool_layout, container, false);


                headerTittleTxt = view.FindViewById<TextView>(Resource.Id.title);
                cpBalanceTv = view.FindViewById<TextView>(Resource.Id.cpBalanceTv);
                ErrMsgTv = view.FindViewById<TextView>(Resource.Id.ErrMsgTv);
                InfoTv = view.FindViewById<TextView>(Resource.Id.InfoTv);
                MsgTv = view.FindViewById<TextView>(Resource.Id.MsgTv);
                ProductInfoTv = view.FindViewById<TextView>(Resource.Id.ProductInfoTv);
                RefIDTv = view.FindViewById<TextView>(Resource.Id.RefIDTv);
                ResultTv = view.FindViewById<TextView>(Resource.Id.ResultTv);
                TxnIDTv = view.FindViewById<TextView>(Resource.Id.TxnTv);
                btnViewResponse = view.FindViewById<Button>(Resource.Id.btnRetry);
                btnComplete = view.FindViewById<Button>(Resource.Id.btnComplete);
                btnViewResponse.Click += btnViewResponse_Click;
                btnComplete.Click += btnComplete_Click;


            return view;
            }

            private void btnComplete_Click(object sender, EventArgs e)
            {
                // Looks the dialog up by the "dialog" tag rather than dismissing this instance; if
                // the fragment was shown under another tag, the lookup returns null and nothing
                // closes.
                SpinpoolDialog dialog = (SpinpoolDialog)FragmentManager.FindFragmentByTag("dialog");
                if (dialog != null)
                    dialog.Dismiss();

            }

            /// <summary>
            /// Although the button id is btnRetry, this posts the values currently shown; the
            /// returned model is discarded, and a network or JSON error is shown as a toast.
            /// </summary>
            private async void btnViewResponse_Click(object sender, EventArgs e)
            {
              try
              {
              // The eight TextViews are read at click time, in the parameter order
              // PostWalletResponse expects, so whatever text they hold at that moment is sent.
              await   PostWalletResponse(
                 cpBalanceTv.Text,
                ErrMsgTv.Text,
                InfoTv.Text,
                MsgTv.Text,
                ProductInfoTv.Text,
                RefIDTv.Text,
                ResultTv.Text,
                TxnIDTv.Text
                  );
              }
              catch (Exception ex)
              {
                  Toast.MakeText(this.Activity, "Connection error: " + ex.Message, ToastLength.Short).Show();
              }
            }

            /// <summary>
            /// Maps the eight strings one to one onto a WalletResponseModel, serializes it with
            /// Json.NET into a UTF-8 application/json body, and POSTs it. The status code is not
            /// checked: whatever body comes back is deserialized. An empty body gives null, and a
            /// body that is not JSON throws a JsonException to the caller. A new HttpClient is
            /// created on each call.
            /// </summary>
            public async Task<WalletResponseModel> PostWalletResponse(
                 string cpBalance,
                string ErrMsg,
                string Info,
                string Msg,
                string ProductInfo,
                string RefID,
                string Result,
                string TxnID

                )
            {
                var walletResponse = new WalletResponseModel
                {

                    cpBalance = cpBalance,
                    ErrMsg = ErrMsg,
                    Info = Info,
                    Msg = Msg,
                    ProductInfo = ProductInfo,
                    RefID = RefID,
                    Result = Result,
                    TxnID = TxnID

                };
                var client = new HttpClient();
                var response = await client.PostAsync(URLSpinpoolResponse, new StringContent(JsonConvert.SerializeObject(walletResponse), Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<WalletResponseModel>(responseString);
            }






        }
    }
