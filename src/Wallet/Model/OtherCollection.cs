namespace aldevo.Wallet.Model
{
    /// <summary>
    /// The other payment categories, each opening its providers in WalletStepTwo.
    /// </summary>
    public class OtherCollection
    {
        BillPayment[] products;

        static BillPayment[] listImage = new BillPayment[]
        {
            new BillPayment { image = Resource.Drawable.pay_with_wallet, category = "Prepaid Reload", subcategory = "Mobile Prepaid" },
            new BillPayment { image = Resource.Drawable.pay_with_wallet, category = "Pay Your Bills", subcategory = "Bills" },
            new BillPayment { image = Resource.Drawable.pay_with_wallet, category = "E-Wallet", subcategory = "E-Wallet" },
            new BillPayment { image = Resource.Drawable.pay_with_wallet, category = "Others", subcategory = "Others" }
        };

        public OtherCollection()
        {
            this.products = OtherCollection.listImage;
        }

        public int numProduct
        {
            get { return products.Length; }
        }

        public BillPayment this[int i]
        {
            get { return products[i]; }
        }
    }
}
