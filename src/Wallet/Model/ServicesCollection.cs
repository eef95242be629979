/*
 * Fixed list of the three top-level wallet services that ServiceAdapter shows, each with an image
 * address, a category and a subcategory. Every instance shares one static array and exposes it by
 * count and position. The nested holder maps the tile views and forwards taps.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Model
{
    public class ServicesCollection
    {
        Services[] products;
        System.Random random;

        static Services[] listImage = new Services[]
        {
            new Services
            {
                // Here image holds an address string rather than a drawable id, which is why
                // ServiceAdapter loads it with Glide.
                image ="http://cdn.example/images/belnoria/belnoriareload.png",
                category = "Belnoria Packages",
                subcategory = "Belnoria Packages"
            },
            new Services
            {
                image ="http://cdn.example/images/belnoria/mobilereload.png",
                category = "Prepaid Reload",
                subcategory = "Belnoria Packages - PR"
            },
            new Services
            {
                image ="http://cdn.example/images/belnoria/paybills.png",
                category = "Pay Your Bills",
                subcategory = "Belnoria Packages - MR"
            }
        };

        public ServicesCollection()
        {
            // The static array is shared by reference among all instances.
            this.products = ServicesCollection.listImage;
            this.random = new System.Random();
        }

        public int numProduct
        {
            // Gives 3 for the entries above; ServiceAdapter uses this as its ItemCount.
            get { return products.Length; }
        }

        public Services this[int i]
        {
            get { return products[i]; }
        }

        /// <summary>
        /// Despite its name, this holder is nested in ServicesCollection, so it is a different type
        /// from BillPaymentCollection.BillPaymentHolder and from the adapters' holders.
        /// </summary>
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
                itemView.Click += (sender, e) => listener(base.Position);
            }
        }
    }
}
