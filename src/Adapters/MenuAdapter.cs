using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Models;

namespace aldevo.Adapters
{
    /// <summary>
    /// A placeholder adapter for the list of menus.
    /// </summary>
    class MenuAdapter
    {
        public MenuAdapter()
        {

        }
    }

    /// <summary>
    /// Holder for a row with a thumbnail, a heading and a subheading; it takes no click listener,
    /// so taps must be wired by its user.
    /// </summary>
    public class MenuViewHolder : RecyclerView.ViewHolder
    {
        public ImageView Image { get; private set; }

        public TextView Heading { get; private set; }
        public TextView Subheading { get; private set; }

        public MenuViewHolder(View itemView) : base(itemView)
        {
            Image = itemView.FindViewById<ImageView>(Resource.Id.menuhubthumbnailImageView);
            Heading = itemView.FindViewById<TextView>(Resource.Id.hubnametv);
            Subheading = itemView.FindViewById<TextView>(Resource.Id.menunametv);
        }
    }

}
