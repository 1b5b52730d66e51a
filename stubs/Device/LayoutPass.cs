// The device's layout pass: sizes from layout_width/height (pixels, match_parent), positions for linear stacks and grids.
using System;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class LayoutPass
    {
        public static void Run(View root, int width, int height) => Place(root, 0, 0, width, height);

        static void Place(View v, int left, int top, int width, int height)
        {
            v.SetFrame(left, top, width, height);
            if (!(v is ViewGroup g)) return;
            var columns = g is GridView grid ? Math.Max(1, grid.NumColumns) : 1;
            var stacked = g is LinearLayout || (g is AdapterView && !(g is Spinner));
            var horizontal = g is LinearLayout l && l.Orientation == Orientation.Horizontal;
            int pos = 0, rowHeight = 0, column = 0;
            foreach (var c in g.Children)
            {
                if (c.Visibility == ViewStates.Gone) continue;
                if (g is ViewPager) { Place(c, 0, 0, width, height); continue; }
                // match_parent fills the space given (a grid cell's width), a number is kept
                int w = c.LayoutWidth == -1 ? width / columns : c.LayoutWidth, h = c.LayoutHeight == -1 ? height : c.LayoutHeight;
                // A wrap_content size (-2) stays -2 here, unlike Android, which measures the
                // content; margins, padding and layout weights play no part either.
                if (!stacked) Place(c, 0, 0, w, h);
                else if (horizontal) { Place(c, pos, 0, w, h); pos += w; }
                else
                {
                    Place(c, column * (width / columns), pos, w, h);
                    rowHeight = Math.Max(rowHeight, h);
                    if (++column == columns) { column = 0; pos += rowHeight; rowHeight = 0; }
                }
            }
        }
    }
}
