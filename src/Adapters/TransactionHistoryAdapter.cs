/*
 * Shows a list of transaction-history records in a RecyclerView and reports row taps.
 * OnCreateViewHolder inflates the row layout and hands OnClick to each new holder. The holder
 * calls OnClick with its layout position when the row is tapped, and OnClick raises ItemClick with
 * that position. OnBindViewHolder copies five string fields of the record at that position into
 * the row's text views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide.Request;
using aldevo.functionsActivities;
using aldevo.Wallet.Activity;
using static aldevo.Wallet.Activity.TransactionHistory;

namespace aldevo.Adapters
{

    public class TransactionHistoryAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        List<MdlTransactionHistory> IEList;

        string subcategory;
        string category;
        Bitmap bmp;

        Context context;
       
        public TransactionHistoryAdapter(Context context, List<MdlTransactionHistory> item)
        {
            this.context = context;
            IEList = item;
           
        }


        /// <summary>
        /// The cast relies on OnCreateViewHolder having built the holder; any other holder type
        /// gives null, and the first assignment then throws. The record's fields cross over to
        /// differently named views: BillName goes to prodsubcode, TxnDateTime to prodcode and
        /// ProdCode to proddesc.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as TransactionHistoryHolder;


            h.product.Text = IEList[position].CatType;
            h.prodsubcode.Text = IEList[position].BillName;
            h.prodcode.Text = IEList[position].TxnDateTime;
            h.proddesc.Text = IEList[position].ProdCode;
            h.amt.Text = IEList[position].Amt;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.itemtxnhistory, parent, false);

            // OnClick is the listener, so a tap on any row comes back to this adapter with that
            // row's position.
            var vh = new TransactionHistoryHolder(itemView, OnClick);
            return vh;
        }

        internal class TransactionHistoryHolder : RecyclerView.ViewHolder
        {


            public TextView product;
            public TextView prodcode;
            public TextView prodsubcode;
            public TextView amt;
            public TextView proddesc;
            public ImageView image;

            Action<int> listener;

            public TransactionHistoryHolder(View itemView, Action<int> listener) : base(itemView)
            {

                product = itemView.FindViewById<TextView>(Resource.Id.productTxt);
                prodcode = itemView.FindViewById<TextView>(Resource.Id.prodcodetxt);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.prodsubcodetxt);
                proddesc = itemView.FindViewById<TextView>(Resource.Id.proddesctxt);
                amt = itemView.FindViewById<TextView>(Resource.Id.amttxt);
                
                this.listener = listener;
                // LayoutPosition is read when the tap happens, so a recycled holder reports the
                // row it currently shows.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(this.LayoutPosition);
            }
        }



        public override int ItemCount => IEList.Count();

        /// <summary>
        /// ItemClick is raised only when it has subscribers, and they receive the tapped position.
        /// </summary>
        void OnClick(int position)
        {
            Intent intent = new Intent(context, typeof(WalletStepThree));
            ItemClick?.Invoke(this, position);
          
           
        }
    }
}
