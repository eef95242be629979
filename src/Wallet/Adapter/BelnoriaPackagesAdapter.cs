/*
 * Shows the Belnoria reload subcategories in a RecyclerView and opens WalletStepTwoBelnoria for
 * the tapped one. OnCreateViewHolder inflates a tile and gives its holder the adapter's onClick.
 * OnBindViewHolder fills the tile from mProduct by position. A tap reaches onClick with the
 * holder's current layout position; onClick raises ItemClick, then starts the activity with that
 * row's category and subcategory as extras.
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
    /// <summary>
    /// Subcategory-only tiles over BelnoriaCollection; a tap opens WalletStepTwoBelnoria.
    /// </summary>
    class BelnoriaPackagesAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Source of ItemCount and of each row's text and image; binding and clicks both index it
        /// by adapter position.
        /// </summary>
        public BelnoriaCollection mProduct;
        Bitmap bmp = null;
        Context context;
        public event EventHandler<int> ItemClick;

        public BelnoriaPackagesAdapter(Context context, BelnoriaCollection pc)
        {
            this.context = context;
            mProduct = pc;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as BelnoriaPackagesHolder;

            h.category.Text = mProduct[position].category;
            h.subcategory.Text = mProduct[position].subcategory;
            // The image is set even though the holder hid the ImageView. It stays Gone, because
            // nothing here makes it visible again.
            h.image.SetImageResource(mProduct[position].image);

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecycleView_Single_Belnoria, parent, false);
            return new BelnoriaPackagesHolder(itemView, onClick);
        }
        internal class BelnoriaPackagesHolder : RecyclerView.ViewHolder
        {
            public TextView category;
            public TextView subcategory;
            public ImageView image;
            Action<int> listener;
            public BelnoriaPackagesHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);

                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                this.listener = listener;

                // LayoutPosition is read when the tap happens, not when the holder is built, so a
                // recycled holder reports the row it currently shows.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
                // Hiding these in the constructor keeps them hidden for the holder's whole life,
                // since binding only changes text and image; the subcategory is the only visible
                // content.
                category.Visibility = ViewStates.Gone;
                image.Visibility = ViewStates.Gone;

            }
            private void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }

        public override int ItemCount { get { return mProduct.numProduct; } }

        private void onClick(int position)
        {
            Intent wallet = new Intent(context, typeof(WalletStepTwoBelnoria));
            // Subscribers hear of the tap first; with none attached, the activity still starts.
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
