/*
 * Lists serial-numbered products in a RecyclerView with a checkbox per row that marks an item
 * reserved. OnBindViewHolder fills the row, stores the row position in the checkbox tag and
 * attaches one CheckedChange handler per holder. That handler reads the tag to find the item and
 * writes the change through the repository unless the AllSelected preference is set. It then
 * updates ReservedItem on every list entry with the same serial. delete removes an entry and
 * notifies the view, so later rows shift up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using aldevo.Models;
using aldevo.Pos;
using aldevo.Sqlite;
using Console = System.Console;

namespace aldevo.Adapters
{
    class StockistItemsAdapter : RecyclerView.Adapter
    {

        private RepositorySqlTBConn repository;
        public event EventHandler<int> ItemClick;

        private List<MdlSerialProduct> IEList;
        private RecyclerView recyclerView;
        private StockistScanItem activity;


        public StockistItemsAdapter(StockistScanItem activitys, RecyclerView recyclerView, List<MdlSerialProduct> items)
        {
            this.IEList = items;
            this.recyclerView = recyclerView;
            this.activity = activitys;
        }


        public override int ItemCount => IEList.Count();

      

        /// <summary>
        /// Removes the entry from the shared list and reports one removal, so rows after the
        /// position move up by one; the position must be within the list.
        /// </summary>
        public void delete(int position)
        {
            IEList.RemoveAt(position);
            NotifyItemRemoved(position);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as MyViewHolder;
            MdlSerialProduct item = IEList.ElementAt(position);

            viewHolder.ItemSerialTxt.Text = item.SerialNo;
            viewHolder.ItemNameTxtV.Text = item.ShortDesc;
            viewHolder.ItemPriceTxtv.Text = item.SellPrice_1.ToString();
            // Tag is set before Checked, so a CheckedChange raised by changing Checked on a
            // recycled holder reads this row's position.
            viewHolder.ItemSelectCheckB.Tag = position;
            viewHolder.ItemSelectCheckB.Checked = item.ReservedItem;

            // Rows alternate by position: even positions are white and odd ones light gray, so row
            // 0 is white and row 1 is gray.
            viewHolder.ItemView.SetBackgroundColor(position % 2 == 0 ? Color.White : Color.LightGray);

            // The handler reads this field when it fires, so it uses whichever repository instance
            // the latest bind created.
            repository = new RepositorySqlTBConn();

            // The holder's flag attaches the CheckedChange handler only once per holder.
            if (!viewHolder.CheckedChangeAttached)
            {
                viewHolder.CheckedChangeAttached = true;
                viewHolder.ItemSelectCheckB.CheckedChange += async (a, c) =>
                {
                    // The serial shown in the row, which follows each bind.
                    Toast.MakeText(activity, "Checked : " + viewHolder.ItemSerialTxt.Text, ToastLength.Short).Show();
                    // The tag is read when the event fires, so the handler acts on the position
                    // this holder was last bound to, not the position it had when the handler was
                    // attached.
                    int CheckedItem = (int)viewHolder.ItemSelectCheckB.Tag;

                    try
                    {
                        var prefs = PreferenceManager.GetDefaultSharedPreferences(activity);
                        ISharedPreferencesEditor editor = prefs.Edit();

                        if (viewHolder.ItemSelectCheckB.Checked)
                        {
                            // The repository is updated only when AllSelected is false or absent,
                            // and writing false back leaves the preference as it was.
                            if (!prefs.GetBoolean("AllSelected", false))
                            {
                                await repository.UpdateCheckItem1(IEList.ElementAt(CheckedItem).SerialNo);
                                editor.PutBoolean("AllSelected", false);
                                editor.Commit();
                            }
                            // Every entry with the clicked serial is marked, so entries with
                            // duplicate serials stay in the same reserved state.
                            IEList.Where(x => x.SerialNo == IEList.ElementAt(CheckedItem).SerialNo).ToList().ForEach(x =>
                            {
                                x.ReservedItem = true;
                            });
                        }
                        else
                        {
                            if (!prefs.GetBoolean("AllSelected", false))
                            {
                                // The uncheck path mirrors the check path: the repository write is
                                // gated by the same preference, and the in-memory flag is cleared
                                // in either case.
                                await repository.UpdateUncheckItems1(IEList.ElementAt(CheckedItem).SerialNo);
                                editor.PutBoolean("AllSelected", false);
                                editor.Commit();
                            }
                            IEList.Where(x => x.SerialNo == IEList.ElementAt(CheckedItem).SerialNo).ToList().ForEach(x =>
                            {
                                x.ReservedItem = false;
                            });
                        }
                    }
                    catch(Exception w)
                    {
                        
                    }
                    

                };
            }

        }



        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.rowview_itemAvaiable, parent, false);

            // A new holder starts with CheckedChangeAttached false, so its first bind attaches the
            // handler.
            return new MyViewHolder(itemView, OnClick);
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public View ItemViews { get; private set; }
            public CheckBox ItemSelectCheckB;
            /// <summary>
            /// Set by the adapter once the CheckedChange handler is attached; it stops later
            /// rebinds from adding a second handler.
            /// </summary>
            public bool CheckedChangeAttached;
            public TextView ItemSerialTxt;
            public TextView ItemNameTxtV;
            public TextView ItemPriceTxtv;
            List<NotificationHistory> notificationHistorylst;
            public RepositorySqlTBConn repositorySqlTBConn;

            public MyViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                ItemViews = itemView;
                ItemSelectCheckB = itemView.FindViewById<CheckBox>(Resource.Id.CheckBItem);
                ItemSerialTxt = itemView.FindViewById<TextView>(Resource.Id.ItemSerialTxt);
                ItemNameTxtV = itemView.FindViewById<TextView>(Resource.Id.ItemnameTxt);
                ItemPriceTxtv = itemView.FindViewById<TextView>(Resource.Id.ItemPriceTxt);

                // Row taps report the layout position at tap time through OnClick to ItemClick,
                // separately from checkbox changes.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }
    }
}
