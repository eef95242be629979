/*
 * Supplies StatesMdl items to a spinner, showing each state's Statename in the platform's simple
 * drop-down row at text size 13.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using aldevo.Models;

namespace aldevo.Adapters
{
    class SpinnerAdapterStates : BaseAdapter<StatesMdl>
    {
        readonly System.Collections.Generic.IEnumerable<StatesMdl> Spinneritem;
        readonly Activity context;

        public SpinnerAdapterStates(Activity context, System.Collections.Generic.IEnumerable<StatesMdl> Spinneritems)
        {
            this.context = context;
            Spinneritem = Spinneritems;
        }
        /// <summary>
        /// ElementAt and Count() use an indexer or count when the sequence is a list or collection;
        /// otherwise each call walks the sequence again and re-runs any deferred query.
        /// </summary>
        public override StatesMdl this[int position] => Spinneritem.ElementAt(position);
        public override int Count

        {
            get { return Spinneritem.Count(); }
        }

        /// <summary>
        /// Returns the position as the id, so ids only match items while the order of items stays
        /// the same.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null) // no view to re-use, create new


            view = context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleSpinnerDropDownItem, null);
            // Both text size and text are applied even to a reused view, so no recycled row keeps
            // an earlier state's name.
            view.FindViewById<TextView>(Android.Resource.Id.Text1).TextSize = 13;
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = Spinneritem.ElementAt(position).Statename ;
            return view;
        }

    }
}
