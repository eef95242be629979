/*
 * An empty Java.Lang.Object subclass: a parameterless constructor and no fields, views or
 * behaviour.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using aldevo.Wallet.Activity;

namespace aldevo.Wallet.Adapter
{
    internal class PlanListAdapterViewHolder : Java.Lang.Object
    {
        public PlanListAdapterViewHolder() { }
    }
}
