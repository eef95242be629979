/*
 * Shows the products of a ProductCollection as RecyclerView rows and opens the transaction status
 * activity for the tapped product. OnBindViewHolder copies six text fields and an image resource
 * id from the product at the given position into the row. The holder reports taps by layout
 * position to OnClick. OnClick raises ItemClick and then passes the same six text fields to the
 * activity as string extras. The row count comes from the collection's numProduct, which must not
 * exceed the entries its indexer can return.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.functionsActivities;
using aldevo.Models;
using aldevo.Wallet.Activity;
using Exception = System.Exception;

namespace aldevo.Adapters
{
    class ProductAdapter : RecyclerView.Adapter
    {
       

        public event EventHandler<int> ItemClick;
        public ProductCollection mProduct;
        private Bitmap bmp;
        private Context context;

        public ProductAdapter(Android.Content.Context context, ProductCollection pc)
        {
            this.context = context;
            this.mProduct = pc;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as ProductHolder;

            // The collection's indexer is called once per field here; each call uses the same
            // position, so all seven values come from one product.
            myHolder.prodcode.Text = mProduct[position].prodcode;
            myHolder.prodsubcode.Text = mProduct[position].prodsubcode;
            myHolder.billname.Text = mProduct[position].billname;
            myHolder.cattype.Text = mProduct[position].cattype;
            myHolder.prodname.Text = mProduct[position].prodname;
            myHolder.Amt.Text = mProduct[position].Amt;
            // The image value is used as a drawable resource id, not as a bitmap or a URL.
            myHolder.image.SetImageResource(mProduct[position].image);
        }



        /// <summary>
        /// Uses the app_lv layout; the holder finds its views there by id.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.app_lv, parent, false);


            ProductHolder vh = new ProductHolder(itemView, OnClick);
            return vh;
        }

        public override int ItemCount => mProduct.numProduct;

        void OnClick(int position)
        {
            Intent mIntent = new Intent(context, typeof(TransactionStatus));

            // Subscribers run before the extras are added and the activity is started.
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }


            // ToString on each field throws if that field is null, so a product needs all six
            // values set before its row can be opened.
            mIntent.PutExtra("prodcode", (mProduct[position].prodcode).ToString());
            mIntent.PutExtra("prodsubcode", (mProduct[position].prodsubcode).ToString());
            mIntent.PutExtra("billname", (mProduct[position].billname).ToString());
            mIntent.PutExtra("cattype", (mProduct[position].cattype).ToString());
            mIntent.PutExtra("prodname", (mProduct[position].prodname).ToString());
            mIntent.PutExtra("Amt", (mProduct[position].Amt).ToString());
            context.StartActivity(mIntent);
        }

        internal class ProductHolder : RecyclerView.ViewHolder
        {
            public TextView prodcode;
            public TextView prodsubcode;
            public TextView billname;
            public TextView cattype;
            public TextView prodname;
            public TextView Amt;
            public ImageView image;
            Action<int> listener;
            /// <summary>
            /// Each view is found once by id; for example tref backs prodcode and tAmount backs
            /// Amt.
            /// </summary>
            public ProductHolder(View itemView, Action<int> listener) : base(itemView)
            {
                prodcode = itemView.FindViewById<TextView>(Resource.Id.tref);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.tvcust);
                billname = itemView.FindViewById<TextView>(Resource.Id.tvBillName);
                cattype = itemView.FindViewById<TextView>(Resource.Id.tvcategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.lcCustomer);
                prodname = itemView.FindViewById<TextView>(Resource.Id.tprodname);
                Amt = itemView.FindViewById<TextView>(Resource.Id.tAmount);
                this.listener = listener;

                string action = prodcode.Text;
                // LayoutPosition is read at tap time, so the position passed on matches the row's
                // current place in the list.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
            void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }
    }
}
