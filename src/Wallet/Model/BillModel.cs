/*
 * Row model and backing collection for the bill payment tiles shown by BillPaymentAdapter. The
 * collection exposes a static array through numProduct and an int indexer. With the array empty,
 * numProduct is 0. A nested holder maps the tile views and forwards taps by position.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Model
{
    public class BillPayment
    {
        public int image { get; set; }
        public string category { get; set; }
        public string subcategory { get; set; }
        public string product { get; set; }
    }
    public class BillPaymentCollection
    {
        BillPayment[] products;
        System.Random random;

        static BillPayment[] listImage = new BillPayment[]
                       {
                           };

        public BillPaymentCollection()
        {
            this.products = BillPaymentCollection.listImage;
            // The static array is shared, not copied, so every instance sees the same rows.
            this.random = new System.Random();
        }

        public int numProduct
        {
            get { return products.Length; }
        }

        public BillPayment this[int i]
        {
            // With the empty array, any index throws IndexOutOfRangeException.
            get { return products[i]; }
        }

        public class BillPaymentHolder : RecyclerView.ViewHolder
        {
            public ImageView image { get; set; }
            public TextView category { get; set; }
            public TextView subcategory { get; set; }

            public BillPaymentHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);
                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                // Position is read when the tap happens, not at construction.
                itemView.Click += (sender, e) => listener(base.Position);
            }
        }
    }
}
