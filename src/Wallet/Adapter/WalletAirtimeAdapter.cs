/*
 * Lists airtime denominations as "RM" amounts and highlights at most one of them, mirroring its
 * name and amount into static fields of WalletStepSelectedServices. The selection lives in index,
 * which starts at 0. Each bind paints the row at index red with white text and writes its
 * topupname and topupdeno to tname and tdeno; every other row is painted white with red text. A
 * tap goes through onClick, which calls setTopupDeno, moves index and calls NotifyDataSetChanged,
 * so every visible row is rebound against the new highlight.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Adapter
{
    public class WalletAirtimeAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The rows shown; both constructors set it, and ItemCount, binding and onClick all read
        /// it.
        /// </summary>
        List<WalletStepSelectedServices.MdlBelnoriaAirtime> IEList;
        string planType;
        Bitmap bmp = null;
        Context context;
        /// <summary>
        /// Holds the holder from the latest OnBindViewHolder call; onClick styles this holder
        /// before NotifyDataSetChanged repaints all rows.
        /// </summary>
        private WalletStepTwoAdpByPlanTypeHolder h;
        private WalletStepSelectedServices walletStepSelectedServices;
        private List<WalletStepSelectedServices.MdlBelnoriaAirtime> lst;
        /// <summary>
        /// Position of the highlighted row. It defaults to 0, so the first row is selected, and its
        /// values are published on its first bind, before any tap.
        /// </summary>
        int index;
        string imgURL;
        /// <summary>
        /// This constructor leaves planType, lst and walletStepSelectedServices null; only context
        /// and IEList are set.
        /// </summary>
        public WalletAirtimeAdapter(Context context, List<WalletStepSelectedServices.MdlBelnoriaAirtime> item)
        {
            this.context = context;
            this.IEList = item;
        }

        /// <summary>
        /// The activity is also the context, and lst the list that binding and ItemCount read.
        /// </summary>
        public WalletAirtimeAdapter(WalletStepSelectedServices walletStepSelectedServices, string planType, List<WalletStepSelectedServices.MdlBelnoriaAirtime> lst)
        {
            this.walletStepSelectedServices = walletStepSelectedServices;
            this.lst = lst;
            this.planType = planType;
            context = walletStepSelectedServices;
            IEList = lst;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            h = holder as WalletStepTwoAdpByPlanTypeHolder;

            // For example, a topupdeno of 10 shows as "RM 10".
            h.amount.Text = "RM " + IEList[position].topupdeno;

            // The font is loaded from the app's assets on each bind; CreateFromAsset throws if
            // fonts/arlrdbd.ttf is not there.
            Typeface tf = Typeface.CreateFromAsset(context.Assets, "fonts/arlrdbd.ttf");
            h.amount.Typeface = tf;

            // The unselected style is applied first, so a recycled holder that last showed the
            // highlighted row does not keep its red box.
            h.rel.SetBackgroundResource(Resource.Drawable.RecyclerBoxWhite);
            h.amount.SetTextColor(Android.Graphics.Color.Red);

            if (index == position)
            {
                h.rel.SetBackgroundResource(Resource.Drawable.RecyclerBoxRed);
                h.amount.SetTextColor(Android.Graphics.Color.White);

                // Binding the highlighted row is what keeps the static tname and tdeno current.
                // After a tap on row 2, for example, the redraw writes row 2's values here.
                WalletStepSelectedServices.tname = IEList[position].topupname.ToString();
                WalletStepSelectedServices.tdeno = IEList[position].topupdeno.ToString();
            }

            else
            {
                h.rel.SetBackgroundResource(Resource.Drawable.RecyclerBoxWhite);
                h.amount.SetTextColor(Android.Graphics.Color.Red);
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Recycleview_item_with_icon, parent, false);
            return new WalletStepTwoAdpByPlanTypeHolder(itemView, onClick);
        }

        /// <summary>
        /// On a List this LINQ Count() gives the list's Count.
        /// </summary>
        public override int ItemCount { get { return IEList.Count(); } }
        // Event handler for item clicks:
        public event EventHandler<int> ItemClick;
        /// <summary>
        /// Passes the tapped row's name and amount through setTopupDeno, then makes it the
        /// highlighted row and redraws the list. The holder's one click handler calls it.
        /// </summary>
        void onClick(int position)
        {
            h.rel.SetBackgroundResource(Resource.Drawable.RecyclerBoxRed);
            h.amount.SetTextColor(Android.Graphics.Color.White);

            var tname = IEList[position].topupname.ToString();
            var tdeno = IEList[position].topupdeno.ToString();

            WalletStepSelectedServices.setTopupDeno(tname, tdeno);
            // Set after setTopupDeno; the NotifyDataSetChanged that follows rebinds every visible
            // row against the new index.
            index = position;
            NotifyDataSetChanged();
        }

        internal class WalletStepTwoAdpByPlanTypeHolder : RecyclerView.ViewHolder
        {
            public TextView amount;
            public RelativeLayout rel;
            Action<int> listener;
            int lastSelected;
            int selectedItem;

            public WalletStepTwoAdpByPlanTypeHolder(View itemView, Action<int> listener) : base(itemView)
            {
                amount = itemView.FindViewById<TextView>(Resource.Id.recycle_box_name);
                rel = itemView.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout1);

                this.listener = listener;

                // The holder starts in the unselected style, matching what OnBindViewHolder
                // applies to rows other than index.
                rel.SetBackgroundResource(Resource.Drawable.RecyclerBoxWhite);
                amount.SetTextColor(Android.Graphics.Color.Red);

                // Event handler for item clicks:
                itemView.Click += (sender, e) => listener(base.LayoutPosition);

            }
            private void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }
    }
}
