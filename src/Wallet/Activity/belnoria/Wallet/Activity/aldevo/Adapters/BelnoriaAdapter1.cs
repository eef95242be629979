/*
 * Binds a list of MdlBelnoria plans to RecyclerView rows that show eight text fields each, and
 * opens WalletStepThree for the tapped plan. Each holder forwards row taps by layout position to
 * OnClick. OnClick raises ItemClick and then starts the activity with the plan's fields as string
 * extras. Binding, counting and clicks all read IEList and context, which both constructors set.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using aldevo.functionsActivities;
using static aldevo.Wallet.Activity.WalletStepOne;

namespace aldevo.Wallet.Activity.belnoria.Wallet.Activity.aldevo.Adapters
{
    public class BelnoriaAdapter1 : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the tapped position before the extras are added and the next activity
        /// starts, so subscribers run first.
        /// </summary>
        public event EventHandler<int> ItemClick;
        List<MdlBelnoria> IEList;
        string planType;
        Bitmap bmp;
        Context context;
        /// <summary>
        /// Accepts any Context. The list is kept by reference, not copied, so later changes to it
        /// show up on the next bind.
        /// </summary>
        public BelnoriaAdapter1(Context context, List<MdlBelnoria> item)
        {
            this.context = context;
            IEList = item;
        }
        private WalletStepOne walletStepOne;
        List<MdlBelnoria> lst;
        /// <summary>
        /// The activity is also the context, and lst the list that binding and clicks read.
        /// </summary>
        public BelnoriaAdapter1(WalletStepOne walletStepOne, List<MdlBelnoria> lst)
        {
            this.walletStepOne = walletStepOne;
            this.lst = lst;
            context = walletStepOne;
            IEList = lst;
        }
        string imgURL;
        /// <summary>
        /// The holder is always the type that OnCreateViewHolder creates, so the as-cast does not
        /// yield null here. Each text view receives the plan's matching field as it is.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            WalletStepTwoAdpByPlanTypeHolder vh = holder as WalletStepTwoAdpByPlanTypeHolder;
            vh.amount.Text = IEList[position].amount;
            vh.dataMode.Text = IEList[position].dataMode;
            vh.description.Text = IEList[position].description;
            vh.expireDays.Text = IEList[position].expireDays;
            vh.keyword.Text = IEList[position].keyword;
            vh.planRenewal.Text = IEList[position].planRenewal;
            vh.planType.Text = IEList[position].planType;
            vh.price.Text = IEList[position].price;
        }
        /// <summary>
        /// The inflated row is not attached to parent, because the RecyclerView adds it itself.
        /// OnClick becomes the holder's tap callback.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.WalletStepTwoAdpByPlanType, parent, false);

            return new WalletStepTwoAdpByPlanTypeHolder(itemView, OnClick);
        }
        /// <summary>
        /// Counts IEList, the list that binding and clicks index.
        /// </summary>
        public override int ItemCount => IEList.Count();

        /// <summary>
        /// Looks up the eight text views once per created row, so binding does not search the view
        /// tree again.
        /// </summary>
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
            public WalletStepTwoAdpByPlanTypeHolder(View itemView, Action<int> listener) : base(itemView)
            {
                keyword = itemView.FindViewById<TextView>(Resource.Id.keyword);
                // This view uses the planRenewalKHA id in the row layout.
                planRenewal = itemView.FindViewById<TextView>(Resource.Id.planRenewalKHA);
                planType = itemView.FindViewById<TextView>(Resource.Id.planType);
                amount = itemView.FindViewById<TextView>(Resource.Id.amount);
                price = itemView.FindViewById<TextView>(Resource.Id.price);
                dataMode = itemView.FindViewById<TextView>(Resource.Id.dataMode);
                expireDays = itemView.FindViewById<TextView>(Resource.Id.expireDays);
                description = itemView.FindViewById<TextView>(Resource.Id.description);
                this.listener = listener;
                // LayoutPosition is the row's position in the last layout, and OnClick uses it to
                // index IEList.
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
            Intent intent = new Intent(context, typeof(WalletStepThree));
            ItemClick?.Invoke(this, position);
            intent.PutExtra("amount", IEList[position].amount.ToString());
            intent.PutExtra("dataMode", IEList[position].dataMode.ToString());
            intent.PutExtra("description", IEList[position].description.ToString());
            intent.PutExtra("expireDays", IEList[position].expireDays.ToString());
            intent.PutExtra("keyword", IEList[position].keyword.ToString());
            intent.PutExtra("planRenewal", IEList[position].planRenewal.ToString());
            intent.PutExtra("planType", IEList[position].planType.ToString());
            intent.PutExtra("price", IEList[position].price.ToString());
            // The item's plan type stays unless the adapter's planType field, which neither
            // constructor sets, holds one.
            intent.PutExtra("planType", planType ?? IEList[position].planType);
            // Starts the activity from the context given to the constructor.
            context.StartActivity(intent);
        }
    }
}
