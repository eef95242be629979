using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V7.Widget;
using aldevo.Adapters;
using aldevo.FragmentDialog;
using aldevo.Models;

namespace aldevo.Pos
{
    /// <summary>
    /// Transfer to an agent: the items scanned for the agent found on AgentFrg1; the list shows the stockist temp rows
    /// as stock rows, ticked through ReservedItem as StockistItemsAdapter does.
    /// </summary>
    [Activity(Label = "StockistScanItem", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class StockistScanItem : ScanItemsBase<MdlSerialProduct>
    {
        protected override int LayoutId => Resource.Layout.Agent_scan_item;
        protected override int RecyclerId => Resource.Id.AgentItemsRecylcerID;
        protected override string BuyerType => "Agent";
        protected override string BuyerCodeKey => "AgentBuyerID_AgentFrg1";
        protected override string BuyerNameKey => "AgentBuyerName_AgentFrg1";
        protected override string AllSelectedKey => "AllSelected";
        protected override string PendingKey => "PendingStockistItems_Stockistscanitems";
        protected override string ReceiptKey => "AgentGReciptNumber_CustomerScanItems1";
        protected override string TotalKey => "AgentTotalItemsScanned_CustomerScanItems1";
        protected override string PriceKey => "AgentGetTottalPriceDecim_CustomerScanItems1";

        protected override async Task<List<MdlSerialProduct>> LoadItems()
        {
            return (await repository.GetAllAgentTempItems1()).Select(x => new MdlSerialProduct { SerialNo = x.SerialNo, ShortDesc = x.ShortDesc, SellPrice_1 = x.SellPrice_1 }).ToList();
        }

        protected override RecyclerView.Adapter NewAdapter(RecyclerView recyclerView, List<MdlSerialProduct> list) => new StockistItemsAdapter(this, recyclerView, list);
        protected override string SerialOf(MdlSerialProduct item) => item.SerialNo;
        protected override bool TickOf(MdlSerialProduct item) => item.ReservedItem;
        protected override void SetTick(MdlSerialProduct item, bool tick) => item.ReservedItem = tick;
        protected override decimal PriceOf(MdlSerialProduct item) => Convert.ToDecimal(item.SellPrice_1);
        protected override MdlSerialProduct InStock(string serial) => repository.CheckReservedItems1(serial);
        protected override bool InTemp(string serial) => repository.CheckItemAvailableTemp1(serial) != null;
        protected override bool TickAll(bool tick) => tick ? repository.UpdateCheckitemsItemTrue1() : repository.UpdateCheckitemsItemFalse1();
        protected override bool RemoveSold() => repository.DelteCheckitemsItem1();
        protected override void ShowResult() => new StockistDialogResult().Show(FragmentManager, "dialog");

        protected override async Task<MdlSerialProduct> AddToTemp(MdlSerialProduct stock)
        {
            await repository.AgentAddItemTemp1(new MdlSerialProductStockistTEMP { SerialNo = stock.SerialNo, ShortDesc = stock.ShortDesc, SellPrice_1 = stock.SellPrice_1 });
            return new MdlSerialProduct { SerialNo = stock.SerialNo, ShortDesc = stock.ShortDesc, SellPrice_1 = stock.SellPrice_1 };
        }
    }
}
