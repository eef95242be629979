/*
 * Holds a fixed list of ten category and subcategory pairs for display in a RecyclerView. The list
 * is a static array that every CategoryCollection shares, and it is read through a count and an
 * index. CategoryHolder binds one row's two TextViews and reports clicks as the row position.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;
using Java.Util;
using System;

namespace aldevo.Models
{
    public class Category
    {
        public string category { get; set; }
        public string subcategory { get; set; }


    }
    public class CategoryCollection
        {
        /// <summary>
        /// Static, so it is built once and shared by every collection instance. Six entries fall
        /// under "Prepaid Reload" and four under "Bill payment".
        /// </summary>
        static Category[] listImage = new Category[] {
                new Category(){
                    category="Bill payment",
                    subcategory="Electricity"
                    },
                new Category(){
                    category="Bill payment",
                    subcategory="Entertainment"
                    },
                new Category(){
                    category="Bill payment",
                    subcategory="Telecom"
                },
                new Category(){
                    category="Bill payment",
                    subcategory="Municipal Council"
                },
                new Category(){
                    category="Prepaid Reload",
                    subcategory="Mobile Prepaid"
                },
                new Category(){
                    category="Prepaid Reload",
                    subcategory="Internet Prepaid"
                },
                new Category(){
                    category="Prepaid Reload",
                    subcategory="IDD/STD"
                },
                new Category(){
                    category="Prepaid Reload",
                    subcategory="Entertainment"
                },
                new Category(){
                    category="Prepaid Reload",
                    subcategory="E-Wallet"
                },
                new Category(){
                    category="Prepaid Reload",
                    subcategory="Others"
                },
        };
        Category[] products;
        public int numProduct
        {
            get
            {
                return products.Length;
            }
        }
        public Category this[int i]
        {
            get
            {
                // An index outside 0 to numProduct - 1 throws IndexOutOfRangeException.
                return this.products[i];
            }
        }
        public CategoryCollection()
        {
            // Only the array reference is assigned, so every instance sees the same ten Category
            // objects, and a change to one entry shows in all of them.
            this.products = listImage;
            this.random = new System.Random();
        }

        private System.Random random;

        public class CategoryHolder:RecyclerView.ViewHolder
        {
            public TextView subcategory { get; set; }
            public TextView category { get; set; }
            public CategoryHolder(View itemView, Action<int> listener)
                : base(itemView)
            {
                 category = itemView.FindViewById<TextView>(Resource.Id.category); 
                 subcategory = itemView.FindViewById<TextView>(Resource.Id.subcategory);

                // The position is read when the click happens, not when the holder is built, so a
                // recycled holder reports the row it currently shows.
                itemView.Click += (sender, e) => listener(base.Position);
            }

        }
    }
}
