/*
 * Shows PrepaidReloadCollection rows as product tiles with randomly coloured backgrounds and opens
 * WalletStepTwo for the one tapped. Each holder forwards its layout position, read at tap time, to
 * onClick. onClick notifies ItemClick subscribers, then puts the row's category and subcategory on
 * the intent and starts it. The same position indexes mProduct in binding and in the click.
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
    class PrepaidReloadAdapter : RecyclerView.Adapter
    {
        public PrepaidReloadCollection mProduct;
        Bitmap bmp = null;
        Context context;
        public event EventHandler<int> ItemClick;

        public PrepaidReloadAdapter(Context context, PrepaidReloadCollection pc)
        {
            this.context = context;
            mProduct = pc;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as PrepaidReloadHolder;

            h.category.Text = mProduct[position].category;
            h.subcategory.Text = mProduct[position].subcategory;
            h.image.SetImageResource(mProduct[position].image);
            // The colour is fresh on every bind, with each RGB channel from 0 to 255 and alpha
            // fixed at 255, so recycled tiles change colour as they scroll back in.
            Random rnd = new Random();
            Android.Graphics.Color color = Android.Graphics.Color.Argb(255, rnd.Next(256), rnd.Next(256), rnd.Next(256));
            h.rel.SetBackgroundColor(color);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecycleView_Single_Product, parent, false);
            return new PrepaidReloadHolder(itemView, onClick);
        }

        internal class PrepaidReloadHolder : RecyclerView.ViewHolder
        {
            public TextView category;
            public TextView subcategory;
            public ImageView image;
            public RelativeLayout rel;
            Action<int> listener;
            public PrepaidReloadHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);
                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                // This is the tile background that OnBindViewHolder colours.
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
        /// Zero when the collection is empty, in which case no tiles are created or bound.
        /// </summary>
        public override int ItemCount { get { return mProduct.numProduct; } }
        private void onClick(int position)
        {
            // The intent is built before ItemClick runs, but started only after every subscriber
            // has returned.
            Intent wallet = new Intent(context, typeof(WalletStepTwo));
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
            // Both extras read the same row, so a null field throws at ToString() and no activity
            // starts.
            wallet.PutExtra("category", this.mProduct[position].category.ToString());
            wallet.PutExtra("subcategory", this.mProduct[position].subcategory.ToString());
            context.StartActivity(wallet);

        }
    }
}
