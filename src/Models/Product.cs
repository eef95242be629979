/*
 * Defines a product row and a RecyclerView holder that binds one row layout's image and text
 * views. ProductCollection reads its array only by count and index. Every instance starts from the
 * same static empty array, so numProduct returns 0 and any index throws IndexOutOfRangeException.
 * ProductHolder looks up each view once, in its constructor, and reports taps on the row through
 * the listener it is given.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace aldevo.Models
{
    public class Product
    {
        
        
        public int image { get; set; }
        public string prodcode { get; set; }
        public string prodsubcode { get; set; }
        public string cattype { get; set; }
        public string billname { get; set; }
        public string prodname { get; set; }
        public string Amt { get; set; }


    }

    public class ProductCollection
    {
        Product[] products;
        Random random;
         /// <summary>
         /// Shared by all instances: each constructor points products at this same array object.
         /// </summary>
         static Product[] listImage = new Product[0];

        public ProductCollection()
        {
            products = listImage;
            random = new Random();
        }

        public int numProduct
        {
            get { return products.Length; }
        }

        public Product this[int i]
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
            public TextView prodname { get; set; }
            public TextView Amt { get; set; }
            public ProductHolder(View itemView, Action<int> listener)
                : base(itemView)
            {
                prodcode = itemView.FindViewById<TextView>(Resource.Id.productid);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.titlecontent);
                billname = itemView.FindViewById<TextView>(Resource.Id.title);
                cattype = itemView.FindViewById<TextView>(Resource.Id.contentname);
                prodname = itemView.FindViewById<TextView>(Resource.Id.titlecontentName);
                image = itemView.FindViewById<ImageView>(Resource.Id.avatar);
                Amt = itemView.FindViewById<TextView>(Resource.Id.Amtident);
               
                // The lambda reads Position only when the click happens, so the listener gets the
                // row's position at the time of the tap, not at construction.
                itemView.Click += (sender, e) => listener(base.Position);

            }

           
        }
      

    }
}
