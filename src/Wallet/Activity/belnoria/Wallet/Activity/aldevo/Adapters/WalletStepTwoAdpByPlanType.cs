/*
 * Binds a list of WalletStepSelectedServices.MdlBelnoria plans to RecyclerView rows that show only
 * the plan's image, which Glide loads. Tapping a row opens WalletStepThreeBelnoria. Each holder
 * reports row taps by layout position to OnClick. OnClick raises ItemClick and then starts the
 * activity with the plan's text fields as string extras.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using aldevo.functionsActivities;
using Android.Graphics;
using Android.Provider;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Load.Engine;
using Android.Net;
using Java.Net;
using Java.Lang;
using Com.Bumptech.Glide.Signature;

namespace aldevo.Wallet.Activity.belnoria.Wallet.Activity.aldevo.Adapters
{
    /// <summary>
    /// Grid adapter showing one image per plan. Binding, counting and clicks all read IEList and
    /// context, which both constructors set.
    /// </summary>
    public class WalletStepTwoAdpByPlanType : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the tapped position before the extras are added, so subscribers run before
        /// the next activity starts.
        /// </summary>
        public event EventHandler<int> ItemClick;
        List<WalletStepSelectedServices.MdlBelnoria> IEList;
        string planType;
        Bitmap bmp;
        Context context;
        /// <summary>
        /// Accepts any Context and keeps the given list by reference, so later edits to the list
        /// appear on the next bind.
        /// </summary>
        public WalletStepTwoAdpByPlanType(Context context, List<WalletStepSelectedServices.MdlBelnoria> item)
        {
            this.context = context;
            IEList = item;
        }
        private WalletStepSelectedServices walletStepSelectedServices;
        List<WalletStepSelectedServices.MdlBelnoria> lst;
        /// <summary>
        /// The activity is also the context, and lst the list that binding, counting and clicks
        /// read.
        /// </summary>
        public WalletStepTwoAdpByPlanType(WalletStepSelectedServices walletStepSelectedServices, string planType,List<WalletStepSelectedServices.MdlBelnoria> lst)
        {
            this.walletStepSelectedServices = walletStepSelectedServices;
            this.lst = lst;
            this.planType = planType;
            context = walletStepSelectedServices;
            IEList = lst;
        }
        string imgURL;
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The holder is always the type that OnCreateViewHolder creates, so the as-cast does
            // not yield null here.
            WalletStepTwoAdpByPlanTypeHolder vh = holder as WalletStepTwoAdpByPlanTypeHolder;
            var options = new RequestOptions()
.Apply(RequestOptions.SkipMemoryCacheOf(true))
.Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
.Apply(RequestOptions.SignatureOf(new ObjectKey(System.DateTime.Now.Millisecond)));
            // Loads the item's image value into the row's image view, with the request tied to
            // context.
            Glide.With(context).Load(IEList[position].image).Into(vh.image);
        }
        /// <summary>
        /// Uses the same row layout as BelnoriaAdapter1. The row is not attached to parent here,
        /// because the RecyclerView adds it, and OnClick becomes the tap callback.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.WalletStepTwoAdpByPlanType, parent, false);

            return new WalletStepTwoAdpByPlanTypeHolder(itemView, OnClick);
        }
        public override int ItemCount => IEList.Count();

        class WalletStepTwoAdpByPlanTypeHolder : RecyclerView.ViewHolder
        {
            public TextView keyword;
            public TextView planRenewal;
            public TextView planType;
            public TextView amount;
            public TextView price;
            public TextView dataMode;
            public TextView expireDays;
            public TextView description;
            public ImageView image;
            /// <summary>
            /// Only the image view is looked up, so this holder's text view fields stay null.
            /// </summary>
            public WalletStepTwoAdpByPlanTypeHolder(View itemView, Action<int> listener) : base(itemView)
            {
                image = itemView.FindViewById<ImageView>(Resource.Id.imageVRC);
                this.listener = listener;
                // LayoutPosition, the row's position in the last layout, is the index that OnClick
                // reads from IEList.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
            System.Action<int> listener;
            void itemView_Click(object sender, System.EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }
        /// <summary>
        /// Each field read below must be non-null, because ToString is called on it before the
        /// extra is added.
        /// </summary>
        void OnClick(int position)
        {
            Intent intent = new Intent(context, typeof(WalletStepThreeBelnoria));
            ItemClick?.Invoke(this, position);
            intent.PutExtra("dataMode", IEList[position].dataMode.ToString());
            intent.PutExtra("amount", IEList[position].amount.ToString());
            intent.PutExtra("description", IEList[position].description.ToString());
            intent.PutExtra("expireDays", IEList[position].expireDays.ToString());
            intent.PutExtra("keyword", IEList[position].keyword.ToString());
            intent.PutExtra("planRenewal", IEList[position].planRenewal.ToString());
            intent.PutExtra("planType", IEList[position].planType.ToString());
            intent.PutExtra("price", IEList[position].price.ToString());
            // Starts the activity from the context given to the constructor.
            context.StartActivity(intent);
        }
    }
}
