using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V7.Widget;
using aldevo.Adapters;
using aldevo.FragmentDialog;
using aldevo.Models;

namespace aldevo.Pos
{
    /// <summary>
    /// Sell to a customer: the items scanned for the customer found or registered on CustomerFrg.
    /// </summary>
    [Activity(Label = "CustomerScanItem", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class CustomerScanItem : ScanItemsBase<CustomerTempSerailMDL>
    {
        protected override int LayoutId => Resource.Layout.Customer_scan_item;
        protected override int RecyclerId => Resource.Id.CustomerItemsRecycleV;
        protected override string BuyerType => "Customer";
        protected override string BuyerCodeKey => "AgentBuyerDetailsCardNo_CustomerFrg";
        protected override string BuyerNameKey => "CustomerFirstLastName_CustomerFrg";
        protected override string AllSelectedKey => "AllSelectedCustomers";
        protected override string PendingKey => "PendingCustomerItems_Customerscanitems";
        protected override string ReceiptKey => "GReciptNumber_CustomerScanItems";
        protected override string TotalKey => "TotalItemsScanned_CustomerScanItems";
        protected override string PriceKey => "GetTottalPriceDecim_CustomerScanItems";

        protected override Task<List<CustomerTempSerailMDL>> LoadItems() => repository.GetAllCustomerTempItems();
        protected override RecyclerView.Adapter NewAdapter(RecyclerView recyclerView, List<CustomerTempSerailMDL> list) => new CustomerItemsAdapter(this, recyclerView, list);
        protected override string SerialOf(CustomerTempSerailMDL item) => item.SerialNo;
        protected override bool TickOf(CustomerTempSerailMDL item) => item.Checked;
        protected override void SetTick(CustomerTempSerailMDL item, bool tick) => item.Checked = tick;
        protected override decimal PriceOf(CustomerTempSerailMDL item) => item.SellPrice_1;
        protected override Task<double> TotalPrice() => repository.GetCustomerTottalPrice();
        protected override MdlSerialProduct InStock(string serial) => repository.CheckReservedItems(serial);
        protected override bool InTemp(string serial) => repository.CheckCustoemrItemAvailableTemp(serial) != null;
        protected override bool TickAll(bool tick) => tick ? repository.UpdateCustomerCheckitemsItemTrue() : repository.UpdateCustomerCheckitemsItemFalse();
        protected override bool RemoveSold() => repository.DelteCheckitemsItemCustomer();
        protected override void ShowResult() => new CustomerDialogResult().Show(FragmentManager, "dialog");

        protected override async Task<CustomerTempSerailMDL> AddToTemp(MdlSerialProduct stock)
        {
            var item = new CustomerTempSerailMDL { SerialNo = stock.SerialNo, ShortDesc = stock.ShortDesc, SellPrice_1 = Convert.ToDecimal(stock.SellPrice_1), BuyerAgent = BuyerCode, SellerAgent = SellerCode };
            await repository.CustomerAddItemTemp(item);
            return item;
        }
    }
}
