/*
 * Shows the three top-level wallet services from ServicesCollection as tiles whose pictures are
 * fetched by address with Glide, and opens WalletStepSelectedServices for the tapped service.
 * OnCreateViewHolder uses the Belnoria tile layout and hands onClick to the holder. The holder
 * forwards the tile's layout position at tap time. onClick raises ItemClick and passes the row's
 * category and subcategory on as extras.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using System;
using aldevo.Wallet.Activity;
using aldevo.Wallet.Model;

namespace aldevo.Wallet.Adapter
{
    class ServiceAdapter : RecyclerView.Adapter
    {
        public ServicesCollection mProduct;
        Bitmap bmp = null;
        Context context;
        public event EventHandler<int> ItemClick;

        public ServiceAdapter(Context context, ServicesCollection pc)
        {
            this.context = context;
            mProduct = pc;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as ServicesHolder;

            h.category.Text = mProduct[position].category;
            h.subcategory.Text = mProduct[position].subcategory;

            var requestOptions = new Com.Bumptech.Glide.Request.RequestOptions()
                                         .Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true))
                                         .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                                         .Apply(Com.Bumptech.Glide.Request.RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));

            // Here image is an address string rather than a drawable id, so Glide loads it
            // asynchronously into the ImageView instead of SetImageResource, starting from the
            // adapter's context.
            Glide.With(context)
                .Load(mProduct[position].image)
                 .Into(h.image);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // This is the same layout as BelnoriaPackagesAdapter, so nameTxt, subCategory and
            // productImage find the same kinds of views.
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecycleView_Single_Belnoria, parent, false);
            return new ServicesHolder(itemView, onClick);
        }
        internal class ServicesHolder : RecyclerView.ViewHolder
        {
            public TextView category;
            public TextView subcategory;
            public ImageView image;
            Action<int> listener;
            /// <summary>
            /// This layout is the Belnoria one, but unlike the Belnoria holder nothing is hidden
            /// here.
            /// </summary>
            public ServicesHolder(View itemView, Action<int> listener) : base(itemView)
            {
                category = itemView.FindViewById<TextView>(Resource.Id.nameTxt);

                subcategory = itemView.FindViewById<TextView>(Resource.Id.subCategory);
                image = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                this.listener = listener;

                // The position is read when tapped, so recycled holders report the row they
                // currently show.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);


            }
            private void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }

        /// <summary>
        /// For the shown collection this is 3.
        /// </summary>
        public override int ItemCount { get { return mProduct.numProduct; } }
        private void onClick(int position)
        {
            Intent wallet = new Intent(context, typeof(WalletStepSelectedServices));
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
            // The category goes on as given: "Belnoria Packages", "Prepaid Reload" or "Pay Your Bills".
            wallet.PutExtra("category", this.mProduct[position].category.ToString());
            // The subcategory goes alongside the category; for example, the second row sends
            // "Belnoria Packages - PR".
            wallet.PutExtra("subcategory", this.mProduct[position].subcategory.ToString());
            context.StartActivity(wallet);

        }
    }
}
