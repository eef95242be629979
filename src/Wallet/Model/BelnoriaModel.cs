/*
 * Row model and fixed catalogue for the Belnoria reload subcategories that BelnoriaPackagesAdapter
 * reads. BelnoriaCollection points every instance at one static array of six entries, all in
 * category "Prepaid reload" with the pay_with_wallet drawable, and exposes the array's length and
 * a position indexer. The nested holder finds the same three view ids as the adapters' holders and
 * forwards taps with the holder's Position.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Model
{
    public class BelnoriaPackages
    {
        /// <summary>
        /// A drawable resource id, passed to SetImageResource.
        /// </summary>
        public int image { get; set; }
        public string category { get; set; }
        public string subcategory { get; set; }
    }
    public class BelnoriaCollection
    {
        BelnoriaPackages[] products;
        System.Random random;

        static BelnoriaPackages[] listImage = new BelnoriaPackages[]
                       {
            new BelnoriaPackages
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "E-wallet"
            },
            new BelnoriaPackages
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Entertainment"
            },
             new BelnoriaPackages
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "IDD/STD"
            },
              new BelnoriaPackages
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Internet Prepaid"
            },
               new BelnoriaPackages
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Mobile Prepaid"
            },
                new BelnoriaPackages
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Prepaid TV"
            },
                           };

        public BelnoriaCollection()
        {
            // Arrays are references, so every collection shares the one static array; changing an
            // entry's properties through one instance shows in all of them.
            this.products = BelnoriaCollection.listImage;
            this.random = new System.Random();
        }

        public int numProduct
        {
            // Gives 6 for the entries listed above.
            get { return products.Length; }
        }

        public BelnoriaPackages this[int i]
        {
            // The indexer has no checks of its own: an index outside 0 to numProduct - 1 throws
            // IndexOutOfRangeException.
            get { return products[i]; }
        }

        /// <summary>
        /// This is a separate type from BelnoriaPackagesAdapter's nested holder of the same name;
        /// it keeps no listener field and wires the click directly.
        /// </summary>
        public class BelnoriaPackagesHolder : RecyclerView.ViewHolder
        {
            public ImageView image { get; set; }
            public TextView category { get; set; }
            public TextView subcategory { get; set; }

            public BelnoriaPackagesHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);
                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                // Position is read at tap time, just as LayoutPosition is in the adapters'
                // holders.
                itemView.Click += (sender, e) => listener(base.Position);
            }
        }
    }
}
