/*
 * Pairs a Product2 row with a RecyclerView holder that finds the row layout's image and text views
 * by resource id. ProductCollection2 serves its array through numProduct and the indexer only.
 * Each instance begins with the one static empty array, so the count is 0 and every index lookup
 * throws IndexOutOfRangeException. The holder binds each view once and forwards row taps to the
 * supplied listener.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;


namespace aldevo.Models
{
    public class Product2
    {
        public int image { get; set; }
        public string prodcode { get; set; }
        public string prodsubcode { get; set; }
        public string cattype { get; set; }
        public string billname { get; set; }
        public string prodname { get; set; }
        public string Amt { get; set; }


    }

    public class ProductCollection2
    {
        Product2[] products;
        Random random;
        /// <summary>
        /// Static, so every ProductCollection2 refers to this one array object.
        /// </summary>
        static Product2[] listImage = new Product2[0];

        public ProductCollection2()
        {
            products = listImage;
            random = new Random();
        }

        public int numProduct
        {
            get { return products.Length; }
        }

        public Product2 this[int i]
        {
            get { return products[i]; }
        }

        public class ProductHolder : RecyclerView.ViewHolder
        {
            public ImageView image { get; set; }
            public TextView prodcode { get; set; }
            public TextView prodsubcode { get; set; }
            public TextView billname { get; set; }
            public TextView cattype { get; set; }
            public TextView prodName { get; set; }
            public TextView Amt { get; set; }
            public ProductHolder(View itemView, Action<int> listener)
                : base(itemView)
            {
                prodcode = itemView.FindViewById<TextView>(Resource.Id.productid);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.titlecontent);
                billname = itemView.FindViewById<TextView>(Resource.Id.title);
                cattype = itemView.FindViewById<TextView>(Resource.Id.contentname);
                // The holder property is spelled prodName, while Product2 uses prodname. Both are
                // tied to the titlecontentName view.
                prodName = itemView.FindViewById<TextView>(Resource.Id.titlecontentName);
                image = itemView.FindViewById<ImageView>(Resource.Id.avatar);
                Amt = itemView.FindViewById<TextView>(Resource.Id.Amtident);

                // Position is read when the tap occurs, so the listener receives the row's current
                // position.
                itemView.Click += (sender, e) => listener(base.Position);

            }


        }


    }
}
