using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using aldevo.Adapters;
using aldevo.Models;
using aldevo.Wallet.Adapter;
using aldevo.Wallet.Model;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo.Wallet.Activity
{
    /// <summary>
    /// The wallet's first screen: the cashpool balance and the category tiles, each opening its step two.
    /// </summary>
    [Android.App.Activity(Label = "WalletStepOne")]
    public class WalletStepOne : AppCompatActivity
    {
        static List<MdlWalletStepOne> balance = new List<MdlWalletStepOne> { new MdlWalletStepOne() };

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WalletStepOne);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.Title = "Wallet";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // The balance is in cents: the server's is stored; where the request fails the stored one shows.
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            CashpoolBalance current = GetCashpoolBalance(prefs.GetString("MemberID", ""));
            if (current != null && !current.Error)
                prefs.Edit().PutString("cpBalance", current.retBalance).Commit();
            string cpBalance = prefs.GetString("cpBalance", "");
            setBalance(string.IsNullOrEmpty(cpBalance) ? 0 : Convert.ToDouble(cpBalance) / 100);

            Show(Resource.Id.cpbalance, 1, new GetBalanceAdapter(this, balance));
            Show(Resource.Id.mRecylcerID, 3, new ServiceAdapter(this, new ServicesCollection()));
            Show(Resource.Id.bpRecycler, 2, new BillPaymentAdapter(this, new BillPaymentCollection()));
            Show(Resource.Id.prRecycler, 2, new PrepaidReloadAdapter(this, new PrepaidReloadCollection()));
            Show(Resource.Id.oRecyclerID, 2, new OtherAdapter(this, new OtherCollection()));
            Show(Resource.Id.ocRecyclerID, 2, new BelnoriaPackagesAdapter(this, new BelnoriaCollection()));
        }

        void Show(int id, int columns, RecyclerView.Adapter adapter)
        {
            RecyclerView rv = FindViewById<RecyclerView>(id);
            rv.SetLayoutManager(new GridLayoutManager(this, columns));
            rv.SetAdapter(adapter);
        }

        CashpoolBalance GetCashpoolBalance(string AgentCode)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Api("https://wallet-api.example/ws/api/Spinpool/GetCashpoolBalance?AgentCode=" + AgentCode)));
            request.Method = "GET";
            try
            {
                using (HttpWebResponse httpResponse = request.GetResponse() as HttpWebResponse)
                    return JsonConvert.DeserializeObject<CashpoolBalance>(new StreamReader(httpResponse.GetResponseStream()).ReadToEnd());
            }
            catch (WebException we)
            {
                Toast.MakeText(this, we.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Sets the balance shown, in ringgit.
        /// </summary>
        internal static void setBalance(double v)
        {
            balance[0].cpBalance = "RM " + v.ToString("0.00");
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }

        public class MdlWalletStepOne
        {
            public string cpBalance { get; set; }
        }

        public class MdlBelnoria : WalletStepSelectedServices.MdlBelnoria { }
    }
}
