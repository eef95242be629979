/*
 * A RecyclerView adapter that shows a list of MdlBelnoria items. Each row is inflated from
 * selected_services_recycler_cell, filled with the item's text fields and given an image loaded by
 * Glide. The holder hides every text view except planType, so a row shows only the plan type and
 * the image. Tapping a row raises ItemClick with its position, then starts WalletStepTwo with the
 * item's fields as string extras. Binding, counting and clicks all read IEList and context, and
 * only the (Context, List) constructor sets those.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Glide = Com.Bumptech.Glide.Glide;
using Android.Graphics;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Adapter
{
    public class WalletSelectedServicesAdapter : RecyclerView.Adapter
    {

        /// <summary>
        /// This event is raised before the WalletStepTwo intent is started. Handlers receive the
        /// row's layout position.
        /// </summary>
        public event EventHandler<int> ItemClick;
        List<WalletStepOne.MdlBelnoria> IEList;
        string planType;
        Bitmap bmp;
        Context context;
        WalletStepSelectedServices walletStepSelectedServices;
        List<WalletStepOne.MdlBelnoria> lst;
        string imgURL;

        /// <summary>
        /// This is the constructor the other members depend on. Binding, ItemCount and OnClick
        /// index IEList, and Glide and StartActivity use context.
        /// </summary>
        public WalletSelectedServicesAdapter(Context context, List<WalletStepOne.MdlBelnoria> item)
        {
            this.context = context;
            IEList = item;
        }

        /// <summary>
        /// This constructor sets only walletStepSelectedServices and lst. IEList and context, which
        /// every other member reads, stay null after it.
        /// </summary>
        public WalletSelectedServicesAdapter(WalletStepSelectedServices walletStepSelectedServices, string planType, List<WalletStepOne.MdlBelnoria> lst)
        {
            this.walletStepSelectedServices = walletStepSelectedServices;
            this.lst = lst;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast succeeds because OnCreateViewHolder only creates this holder type. Any
            // other holder would make VH null.
            var VH = holder as WalletStepTwoAdpByPlanTypeHolder;
            VH.amount.Text = IEList[position].amount;
            VH.dataMode.Text = IEList[position].dataMode;
            VH.description.Text = IEList[position].description;
            VH.expireDays.Text = IEList[position].expireDays;
            VH.keyword.Text = IEList[position].keyword;
            VH.planRenewal.Text = IEList[position].planRenewal;
            VH.planType.Text = IEList[position].planType;
            VH.price.Text = IEList[position].price;


            RequestOptions requestOptions = new RequestOptions();
                requestOptions.Apply(RequestOptions.SkipMemoryCacheOf(true));
                requestOptions.Apply(RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None));
                requestOptions.Apply(RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));
                // Glide loads into the holder's ImageView, so a recycled row's earlier load is
                // replaced by this one. The source is whatever the item's image field holds.
                Glide.With(context).Load(IEList[position].image).Into(VH.image);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflating with the parent gives the row its layout params. Passing false leaves
            // attaching to the RecyclerView.
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.selected_services_recycler_cell, parent, false);

            // OnClick is passed as the holder's listener, so taps are routed back to this adapter
            // with a position.
            WalletStepTwoAdpByPlanTypeHolder vh = new WalletStepTwoAdpByPlanTypeHolder(itemView, OnClick);
            return vh;
        }

        public override int ItemCount
        {
            get
            {
                return IEList.Count();
            }
        }

        /// <summary>
        /// It indexes IEList with the position the holder reports. Every field is converted with
        /// ToString, so a null field throws before StartActivity. ItemClick handlers will already
        /// have run by then.
        /// </summary>
        void OnClick(int position)
        {
            Intent editIntent = new Intent(context, typeof(WalletStepTwo));
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }

            editIntent.PutExtra("dataMode", IEList[position].dataMode.ToString());
            editIntent.PutExtra("amount", IEList[position].amount.ToString());
            editIntent.PutExtra("description", IEList[position].description.ToString());
            editIntent.PutExtra("expireDays", IEList[position].expireDays.ToString());
            editIntent.PutExtra("keyword", IEList[position].keyword.ToString());
            editIntent.PutExtra("planRenewal", IEList[position].planRenewal.ToString());
            editIntent.PutExtra("planType", IEList[position].planType.ToString());
            editIntent.PutExtra("price", IEList[position].price.ToString());
            context.StartActivity(editIntent);

        }

        /// <summary>
        /// The constructor looks up every cell view once and hides all text views except planType.
        /// </summary>
        internal class WalletStepTwoAdpByPlanTypeHolder : RecyclerView.ViewHolder
        {
            public TextView keyword, planRenewal, planType, amount, price, dataMode, expireDays, description;
            public ImageView image;
            Action<int> listener;

            public WalletStepTwoAdpByPlanTypeHolder(View itemView, Action<int> listener) : base(itemView)
            {
                keyword = itemView.FindViewById<TextView>(Resource.Id.keyword);
                planRenewal = itemView.FindViewById<TextView>(Resource.Id.planRenewal);
                planType = itemView.FindViewById<TextView>(Resource.Id.planType);
                amount = itemView.FindViewById<TextView>(Resource.Id.amount);
                price = itemView.FindViewById<TextView>(Resource.Id.price);
                dataMode = itemView.FindViewById<TextView>(Resource.Id.dataMode);
                expireDays = itemView.FindViewById<TextView>(Resource.Id.expireDays);
                description = itemView.FindViewById<TextView>(Resource.Id.description);
                image = itemView.FindViewById<ImageView>(Resource.Id.imge);

                keyword.Visibility = ViewStates.Gone;
                planRenewal.Visibility = ViewStates.Gone;
                amount.Visibility = ViewStates.Gone;
                price.Visibility = ViewStates.Gone;
                dataMode.Visibility = ViewStates.Gone;
                expireDays.Visibility = ViewStates.Gone;
                description.Visibility = ViewStates.Gone;

                this.listener = listener;
                // LayoutPosition is read at click time, not when the holder is built. A recycled
                // holder therefore reports the row it currently shows.
                itemView.Click += (sender, e) => listener(this.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(this.LayoutPosition);
            }
        }

    }
}
