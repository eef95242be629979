/*
 * Lists BillPaymentCollection rows as tiles with a random background colour and opens
 * WalletStepTwo for the tapped row. The holder wires each tile's click to the adapter's onClick
 * with the tile's current layout position. onClick raises ItemClick, then starts WalletStepTwo
 * with the row's category and subcategory as extras. Row count, binding and clicks all index
 * mProduct by the same position.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;
using aldevo.Wallet.Model;

namespace aldevo.Wallet.Adapter
{
    class BillPaymentAdapter : RecyclerView.Adapter
    {
        public BillPaymentCollection mProduct;
        Bitmap bmp = null;
        Context context;
        public event EventHandler<int> ItemClick;

        public BillPaymentAdapter(Context context, BillPaymentCollection pc)
        {
            this.context = context;
            mProduct = pc;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as BillPaymentHolder;

            h.category.Text = mProduct[position].category;
            h.subcategory.Text = mProduct[position].subcategory;
            h.image.SetImageResource(mProduct[position].image);
            // A new opaque colour is drawn on every bind, with each channel from 0 to 255. A tile
            // scrolled out and back is rebound, so it usually returns in a different colour.
            Random rnd = new Random();
            Android.Graphics.Color color = Android.Graphics.Color.Argb(255, rnd.Next(256), rnd.Next(256), rnd.Next(256));
            h.rel.SetBackgroundColor(color);

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecycleView_Single_Product, parent, false);
            return new BillPaymentHolder(itemView, onClick);
        }
        internal class BillPaymentHolder : RecyclerView.ViewHolder
        {
            public TextView category;
            public TextView subcategory;
            public ImageView image;
            public RelativeLayout rel;
            Action<int> listener;
            public BillPaymentHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);
                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                // This is the tile background that the bind step colours.
                rel = itemView.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout1);
                this.listener = listener;

                itemView.Click += (sender, e) => listener(base.LayoutPosition);


            }
            private void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }

        /// <summary>
        /// Follows the collection's length; with an empty collection the list shows no rows, and
        /// neither binding nor onClick is ever called.
        /// </summary>
        public override int ItemCount { get { return mProduct.numProduct; } }
        private void onClick(int position)
        {
            Intent wallet = new Intent(context, typeof(WalletStepTwo));
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
            // A null category or subcategory throws at ToString() here, after ItemClick has
            // already been raised and before the activity starts.
            wallet.PutExtra("category", this.mProduct[position].category.ToString());
            wallet.PutExtra("subcategory", this.mProduct[position].subcategory.ToString());
            context.StartActivity(wallet);

        }
    }
}
