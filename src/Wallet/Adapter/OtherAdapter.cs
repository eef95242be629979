/*
 * Binds OtherCollection rows to product tiles. On a tap it raises ItemClick and opens
 * WalletStepTwo with that row's category and subcategory. The holder forwards its layout position
 * as read at tap time, so the extras come from the row shown when tapped. No colouring is applied;
 * tiles keep the layout's own look.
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
    public class OtherAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Source of ItemCount and of each row's text and image resource, indexed by adapter
        /// position.
        /// </summary>
        public OtherCollection mProduct;
        Bitmap bmp = null;
        Context context;
        public OtherAdapter(Context context, OtherCollection pc)
        {
            this.context = context;
            mProduct = pc;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as OtherHolder;

            h.category.Text = mProduct[position].category;
            h.subcategory.Text = mProduct[position].subcategory;
            h.image.SetImageResource(mProduct[position].image);

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflated with attachToRoot false, so the RecyclerView adds the view itself while the
            // parent's layout parameters still apply.
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecycleView_Single_Product, parent, false);
            return new OtherHolder(itemView, onClick);
        }

        public override int ItemCount { get { return mProduct.numProduct; } }
        /// <summary>
        /// Raised from onClick with the tapped position, before the activity is started.
        /// </summary>
        public event EventHandler<int> ItemClick;

        internal class OtherHolder : RecyclerView.ViewHolder
        {
            public TextView category;
            public TextView subcategory;
            public ImageView image;
            Action<int> listener;
            public OtherHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);
                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);

                this.listener = listener;
                // The position is read at tap time, so a recycled holder reports its current row.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);

            }
            private void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }

        private void onClick(int position)
        {
            Intent wallet = new Intent(context, typeof(WalletStepTwo));
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
            wallet.PutExtra("category", this.mProduct[position].category.ToString());
            wallet.PutExtra("subcategory", this.mProduct[position].subcategory.ToString());
            context.StartActivity(wallet);

        }
    }
}
