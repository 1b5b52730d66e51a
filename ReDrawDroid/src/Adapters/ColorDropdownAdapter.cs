/*
 * Feeds a dropdown with one colour bar per DisplayColor. The count comes from the Colors array,
 * and each row's view is inflated from item_color or reused, then painted with that entry's
 * colour.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ReDraw.Droid.ViewHolders;
using ReDraw.Shared.ViewModels;
using Splat;
using System;

namespace ReDraw.Droid.Adapters
{
    public class ColorDropdownAdapter
        : BaseAdapter
    {
        public override int Count
        {
            get
            {
                return Colors.Length;
            }
        }

        public DisplayColor[] Colors{ get; }

        public ColorDropdownAdapter(DisplayColor[] colors)
        {
            Colors = colors;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // No Java item object is returned; GetView reads Colors directly by position.
            return null;
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the row id.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ColorItemViewHolder colorViewHolder = null;
            View currentView = convertView;
            // A recycled view is reused only when its Tag holds a ColorItemViewHolder. Otherwise a
            // fresh row is inflated, using parent for layout parameters without attaching to it,
            // and the holder is stored in Tag for the next reuse.
            if (currentView != null)
            {
                colorViewHolder = currentView.Tag as ColorItemViewHolder;
            }

            if(colorViewHolder == null)
            {
                colorViewHolder = new ColorItemViewHolder();
                currentView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_color, parent, false);
                colorViewHolder.ColorBar = currentView.FindViewById<View>(Resource.Id.item_colorbar_image);
                currentView.Tag = colorViewHolder;
            }
            var color = Colors[position];
            // Splat's ToNative converts the shared colour to an Android colour.
            colorViewHolder.ColorBar.SetBackgroundColor(color.Color.ToNative());

            return currentView;
        }
    }
}
