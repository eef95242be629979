using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Adapters;
using aldevo.Models;

namespace aldevo.Pos
{
    /// <summary>
    /// Sell to a member: the items scanned for the buyer found on AgentFrg.
    /// </summary>
    [Activity(Label = "AgentScanItem", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class AgentScanItem : ScanItemsBase<MdlSerialProductTEMP>
    {
        protected override int LayoutId => Resource.Layout.Agent_scan_item;
        protected override int RecyclerId => Resource.Id.AgentItemsRecylcerID;
        protected override string BuyerType => "Member";
        protected override string BuyerCodeKey => "AgentBuyerID_AgentFrg";
        protected override string BuyerNameKey => "AgentBuyerName_AgentFrg";
        protected override string AllSelectedKey => "AllSelected";
        protected override string PendingKey => "PendingAgentItems_agentscanitems";
        protected override string ReceiptKey => "AgentGReciptNumber_CustomerScanItems";
        protected override string TotalKey => "AgentTotalItemsScanned_CustomerScanItems";
        protected override string PriceKey => "AgentGetTottalPriceDecim_CustomerScanItems";

        protected override Task<List<MdlSerialProductTEMP>> LoadItems() => repository.GetAllAgentTempItems();
        protected override RecyclerView.Adapter NewAdapter(RecyclerView recyclerView, List<MdlSerialProductTEMP> list) => new AgentItemsAdapter(this, recyclerView, list);
        protected override string SerialOf(MdlSerialProductTEMP item) => item.SerialNo;
        protected override bool TickOf(MdlSerialProductTEMP item) => item.Checked;
        protected override void SetTick(MdlSerialProductTEMP item, bool tick) => item.Checked = tick;
        protected override decimal PriceOf(MdlSerialProductTEMP item) => Convert.ToDecimal(item.SellPrice_1);
        protected override MdlSerialProduct InStock(string serial) => repository.CheckReservedItems(serial);
        protected override bool InTemp(string serial) => repository.CheckItemAvailableTemp(serial) != null;
        protected override bool TickAll(bool tick) => tick ? repository.UpdateCheckitemsItemTrue() : repository.UpdateCheckitemsItemFalse();
        protected override bool RemoveSold() => repository.DelteCheckitemsItem();

        protected override async Task<MdlSerialProductTEMP> AddToTemp(MdlSerialProduct stock)
        {
            var item = new MdlSerialProductTEMP { SerialNo = stock.SerialNo, ShortDesc = stock.ShortDesc, SellPrice_1 = stock.SellPrice_1 };
            await repository.AgentAddItemTemp(item);
            return item;
        }

        protected override void ShowResult()
        {
            View view = LayoutInflater.Inflate(Resource.Layout.AgentResultDialog, null);
            bool done = LoginMainPage.AgentsSellerBuyer.UploadStatuesDone;
            TextView UploadStatuesTxtV = view.FindViewById<TextView>(Resource.Id.UploadStatuesTxtV);
            UploadStatuesTxtV.Text = done ? "Success" : "FAILD";
            UploadStatuesTxtV.SetTextColor(done ? Color.ParseColor("#008000") : Color.Red);
            view.FindViewById<TextView>(Resource.Id.UploadDAteTxtVTxtV).Text = DateTime.UtcNow.ToLongDateString();
            view.FindViewById<TextView>(Resource.Id.AgentnameTxtv).Text = done ? BuyerName : "";
            view.FindViewById<TextView>(Resource.Id.AgentCodeTxtv).Text = done ? BuyerCode : "";
            view.FindViewById<TextView>(Resource.Id.TotalScanTxtV).Text = done ? prefs.GetString(TotalKey, "") : "";
            view.FindViewById<TextView>(Resource.Id.receiptnoTxtV).Text = done ? prefs.GetString(ReceiptKey, "") : "";
            AlertDialog dialog = new AlertDialog.Builder(this).SetView(view).Create();
            view.FindViewById<Button>(Resource.Id.DoneBtn).Click += (s, e) =>
            {
                dialog.Dismiss();
                LoginMainPage.AgentsSellerBuyer.UploadStatuesDone = false;
            };
            dialog.Show();
        }
    }
}
