using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Newtonsoft.Json;
using ZXing.Mobile;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo.Pos
{
    /// <summary>
    /// The scanned-item screen of the three POS sales; the subclasses give the temp table, the adapter and the prefs.
    /// </summary>
    public abstract class ScanItemsBase<T> : AppCompatActivity
    {
        protected RepositorySqlTBConn repository;
        protected ISharedPreferences prefs;
        protected ISharedPreferencesEditor editor;
        protected List<T> items;
        protected string SellerCode, BuyerCode, BuyerName;
        RecyclerView ItemsRecycler;
        RecyclerView.Adapter adapter;
        EditText AddItemETxt;
        TextView PriceTottalTxtV, ItesCountTxtV;
        CheckBox SelectAllCheckB;
        MobileBarcodeScanner scanner;

        protected abstract int LayoutId { get; }
        protected abstract int RecyclerId { get; }
        protected abstract string BuyerType { get; }
        protected abstract string BuyerCodeKey { get; }
        protected abstract string BuyerNameKey { get; }
        protected abstract string AllSelectedKey { get; }
        protected abstract string PendingKey { get; }
        protected abstract string ReceiptKey { get; }
        protected abstract string TotalKey { get; }
        protected abstract string PriceKey { get; }
        protected abstract Task<List<T>> LoadItems();
        protected abstract RecyclerView.Adapter NewAdapter(RecyclerView recyclerView, List<T> list);
        protected abstract string SerialOf(T item);
        protected abstract bool TickOf(T item);
        protected abstract void SetTick(T item, bool tick);
        protected abstract decimal PriceOf(T item);
        protected abstract MdlSerialProduct InStock(string serial);
        protected abstract bool InTemp(string serial);
        protected abstract Task<T> AddToTemp(MdlSerialProduct stock);
        protected abstract bool TickAll(bool tick);
        protected abstract bool RemoveSold();
        protected abstract void ShowResult();

        protected virtual async Task<double> TotalPrice()
        {
            return (double)items.Sum(PriceOf);
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(LayoutId);
            repository = new RepositorySqlTBConn();
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            SellerCode = prefs.GetString("AgentSellerCode_Login", "NoAgent");
            BuyerCode = prefs.GetString(BuyerCodeKey, "NoAgent");
            BuyerName = prefs.GetString(BuyerNameKey, "NoAgent");

            MobileBarcodeScanner.Initialize(Application);
            scanner = new MobileBarcodeScanner();

            FindViewById<TextView>(Resource.Id.AgentNameTxtV).Text = BuyerName;
            FindViewById<TextView>(Resource.Id.AgentIDETxt).Text = BuyerCode;
            AddItemETxt = FindViewById<EditText>(Resource.Id.AddItemETxt);
            FindViewById<Button>(Resource.Id.AddItemBtn).Click += async (s, e) => await AddSerial(AddItemETxt.Text.Trim());
            FindViewById<ImageButton>(Resource.Id.ScanBtn).Click += ScanBtn_Click;
            FindViewById<Button>(Resource.Id.UploadBtn).Click += UploadBtn_Click;
            PriceTottalTxtV = FindViewById<TextView>(Resource.Id.PriceTottalTxtV);
            ItesCountTxtV = FindViewById<TextView>(Resource.Id.ItesCountTxtV);
            SelectAllCheckB = FindViewById<CheckBox>(Resource.Id.SelectAllCheckB);
            SelectAllCheckB.CheckedChange += SelectAllCheckB_CheckedChange;

            ItemsRecycler = FindViewById<RecyclerView>(RecyclerId);
            ItemsRecycler.SetLayoutManager(new LinearLayoutManager(this));
            items = await LoadItems();
            adapter = NewAdapter(ItemsRecycler, items);
            ItemsRecycler.SetAdapter(adapter);
            await Refresh();
        }

        private async void ScanBtn_Click(object sender, EventArgs e)
        {
            var result = await scanner.Scan(new MobileBarcodeScanningOptions { AutoRotate = true });
            if (result != null && !string.IsNullOrEmpty(result.Text))
            {
                await AddSerial(result.Text);
            }
            else
            {
                Toast.MakeText(this, "Scanning Canceled!", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// A serial is taken only when it is in the synced stock and not already in the temp list.
        /// </summary>
        async Task AddSerial(string serial)
        {
            if (serial == "")
            {
                return;
            }
            MdlSerialProduct stock = InStock(serial);
            if (stock == null)
            {
                Toast.MakeText(this, "Item " + serial + " is not in your stock", ToastLength.Short).Show();
            }
            else if (InTemp(serial))
            {
                Toast.MakeText(this, "Item " + serial + " already scanned", ToastLength.Short).Show();
            }
            else
            {
                items.Add(await AddToTemp(stock));
                AddItemETxt.Text = "";
                await Refresh();
            }
        }

        async Task Refresh()
        {
            adapter.NotifyDataSetChanged();
            ItesCountTxtV.Text = items.Count.ToString();
            PriceTottalTxtV.Text = (await TotalPrice()).ToString("0.00");
            editor.PutInt(PendingKey, items.Count);
            editor.Commit();
        }

        private void SelectAllCheckB_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            editor.PutBoolean(AllSelectedKey, true);
            editor.Commit();
            TickAll(e.IsChecked);
            items.ForEach(x => SetTick(x, e.IsChecked));
            adapter.NotifyDataSetChanged();
            editor.PutBoolean(AllSelectedKey, false);
            editor.Commit();
        }

        public class TransferPara
        {
            public string SellerCode { get; set; }
            public string BuyerCode { get; set; }
            public string BuyerType { get; set; }
            public List<string> Serials { get; set; }
        }

        public class TransferResult
        {
            public bool Error { get; set; }
            public string Message { get; set; }
            public string ReceiptNumber { get; set; }
        }

        /// <summary>
        /// Sends the ticked serials; on success the sold serials leave the local stock and the temp list; the others stay.
        /// </summary>
        private async void UploadBtn_Click(object sender, EventArgs e)
        {
            List<T> ticked = items.Where(TickOf).ToList();
            double total = (double)ticked.Sum(PriceOf);
            TransferResult result = null;
            try
            {
                TransferPara transfer = new TransferPara { SellerCode = SellerCode, BuyerCode = BuyerCode, BuyerType = BuyerType, Serials = ticked.Select(SerialOf).ToList() };
                HttpClient client = new HttpClient();
                var response = await client.PostAsync(MainActivity_MVVM.URLSource.Api("https://agent-portal.example/agent_ws/api/ProductSerial/TransferSerials"), new StringContent(JsonConvert.SerializeObject(transfer), Encoding.UTF8, "application/json"));
                result = JsonConvert.DeserializeObject<TransferResult>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Connection Timeout U1", ToastLength.Short).Show();
            }

            LoginMainPage.AgentsSellerBuyer.UploadStatuesDone = result != null && result.Error == false;
            if (LoginMainPage.AgentsSellerBuyer.UploadStatuesDone)
            {
                editor.PutString(ReceiptKey, result.ReceiptNumber);
                editor.PutString(TotalKey, ticked.Count.ToString());
                editor.PutString(PriceKey, total.ToString("0.00"));
                editor.Commit();
                repository.DeleteSoldItemsFromMain(ticked.Select(SerialOf).ToList());
                RemoveSold();
                items.RemoveAll(ticked.Contains);
                SelectAllCheckB.Checked = false;
                await Refresh();
            }
            else if (result != null)
            {
                Toast.MakeText(this, result.Message, ToastLength.Short).Show();
            }
            ShowResult();
        }
    }
}
