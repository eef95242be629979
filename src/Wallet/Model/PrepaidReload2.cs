/*
 * A second row model and catalogue for the prepaid reload subcategories. PrepaidReload2Collection
 * shares one static array of six "Prepaid reload" entries among all instances and exposes it
 * through numProduct and an int indexer. A nested holder maps the tile's name, subcategory and
 * image views and forwards taps by Position.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Model
{
    /// <summary>
    /// Row model with the same shape as BelnoriaPackages.
    /// </summary>
    public class PrepaidReload2
    {
        /// <summary>
        /// A drawable resource id for SetImageResource-style loading, not a bitmap or an address.
        /// </summary>
        public int image { get; set; }
        public string category { get; set; }
        public string subcategory { get; set; }
    }
    public class PrepaidReload2Collection
    {
        PrepaidReload2[] products;
        System.Random random;

        /// <summary>
        /// The same six subcategories as BelnoriaCollection, in the same order, so position n means
        /// the same reload type in both.
        /// </summary>
        static PrepaidReload2[] listImage = new PrepaidReload2[]
                       {
            new PrepaidReload2
            {
                // All six entries use the same drawable and category, so only the subcategory
                // tells the rows apart.
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "E-wallet"
            },
            new PrepaidReload2
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Entertainment"
            },
             new PrepaidReload2
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "IDD/STD"
            },
              new PrepaidReload2
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Internet Prepaid"
            },
               new PrepaidReload2
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Mobile Prepaid"
            },
                new PrepaidReload2
            {
                image =Resource.Drawable.pay_with_wallet,
                category = "Prepaid reload",
                subcategory = "Prepaid TV"
            },
                           };

        public PrepaidReload2Collection()
        {
            // Array assignment copies the reference, so all instances share these six entries and
            // any change to one entry's properties shows everywhere.
            this.products = PrepaidReload2Collection.listImage;
            this.random = new System.Random();
        }

        public int numProduct
        {
            // Gives 6 for the entries above.
            get { return products.Length; }
        }

        public PrepaidReload2 this[int i]
        {
            // An index outside 0 to 5 throws IndexOutOfRangeException.
            get { return products[i]; }
        }

        /// <summary>
        /// PrepaidReloadCollection also declares a PrepaidReloadHolder, but each is nested in its
        /// own collection class, so the two names do not clash.
        /// </summary>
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
                // Position is read when the tile is tapped, so a reused holder reports its current
                // row.
                itemView.Click += (sender, e) => listener(base.Position);
            }
        }

    }

}
