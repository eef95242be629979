/*
 * Row model and backing collection for PrepaidReloadAdapter's tiles. PrepaidReloadCollection
 * shares one static array among all instances and exposes its length and an int indexer. The array
 * is empty, so numProduct is 0. A nested holder maps the name, subcategory and image views and
 * forwards taps by position.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Model
{
    public class PrepaidReload
    {
        public int image { get; set; }
        public string category { get; set; }
        public string subcategory { get; set; }
    }
    public class PrepaidReloadCollection
    {
        PrepaidReload[] products;
        System.Random random;

        static PrepaidReload[] listImage = new PrepaidReload[]
                       {
                           };

        public PrepaidReloadCollection()
        {
            // Every instance refers to the same static array.
            this.products = PrepaidReloadCollection.listImage;
            this.random = new System.Random();
        }

        public int numProduct
        {
            get { return products.Length; }
        }

        public PrepaidReload this[int i]
        {
            // Any index into an empty array throws IndexOutOfRangeException.
            get { return products[i]; }
        }

        public class PrepaidReloadHolder : RecyclerView.ViewHolder
        {
            public ImageView image { get; set; }
            public TextView category { get; set; }
            public TextView subcategory { get; set; }

            public PrepaidReloadHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);
                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                // The position is taken at tap time.
                itemView.Click += (sender, e) => listener(base.Position);
            }
        }

    }
}
