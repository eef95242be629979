using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo.Adapters
{


    /// <summary>
    /// Shows one cashpool balance per row from the list passed in; the list is held by reference,
    /// so changes to it only show after a notify call.
    /// </summary>
    public class GetBalanceAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        List<Wallet.Activity.WalletStepOne.MdlWalletStepOne> IEList;
        Context context;

        public GetBalanceAdapter(Context context, List<Wallet.Activity.WalletStepOne.MdlWalletStepOne> item)
        {
            this.context = context;
            this.IEList = item;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            var mHolder = (holder as GetCashpoolBalanceHolder);
            // The balance is shown as the model's text as it stands, with no formatting applied
            // here.
            mHolder.cpBalance.Text = IEList[position].cpBalance;

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Wallets_ListItem_CashpoolView2,
             parent, false);
            // Each holder gets OnClick so a row tap is raised as ItemClick with that row's
            // position.
            return new GetCashpoolBalanceHolder(itemView, OnClick);
        }



        public override int ItemCount
        {
            // A null list throws here, so callers must always pass a list, even an empty one.
            get { return IEList.Count(); }
        }

        void OnClick(int position)
        {
            // Nothing happens on a tap unless a handler has subscribed to ItemClick.
            if (ItemClick != null)
                ItemClick(this, position);
        }

        internal class GetCashpoolBalanceHolder : RecyclerView.ViewHolder
        {
            public TextView cpBalance;


            private Action<int> listener;
            public GetCashpoolBalanceHolder(View itemView, Action<int> listener) : base(itemView)
            {
                cpBalance = itemView.FindViewById<TextView>(Resource.Id.wallet_listItemCPBalance);


                this.listener = listener;
                // LayoutPosition is read at tap time, so the position reported matches the row's
                // current place in the layout.
                itemView.Click += (sender, e) => listener(LayoutPosition);
            }

            private void itemView_Click(object sender, EventArgs e)
            {
                listener.Invoke(LayoutPosition);
            }
        }
    }
}
