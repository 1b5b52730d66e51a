// The device's layout pass: sizes from layout_width/height (pixels, match_parent, wrap_content) and weights, positions for linear stacks.
using System;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class LayoutPass
    {
        public static void Run(View root, int width, int height) => Place(root, 0, 0, width, height);

        static bool Shown(View v) => v.Visibility != ViewStates.Gone;

        static bool Vertical(ViewGroup g) => (g is LinearLayout l && l.Orientation == Orientation.Vertical) || (g is AdapterView && !(g is Spinner));

        /// <summary>The size a view takes in the space given: match_parent fills it, a number is kept, wrap_content fits the content.</summary>
        static (int W, int H) Measure(View v, int availW, int availH)
        {
            var w = v.LayoutWidth == -1 ? availW : v.LayoutWidth >= 0 ? v.LayoutWidth : -2;
            var h = v.LayoutHeight == -1 ? availH : v.LayoutHeight >= 0 ? v.LayoutHeight : -2;
            if (w >= 0 && h >= 0) return (w, h);
            var content = Content(v, w >= 0 ? w : availW, h >= 0 ? h : availH);
            return (w >= 0 ? w : Math.Min(content.W, availW), h >= 0 ? h : content.H);
        }

        static (int W, int H) Content(View v, int availW, int availH)
        {
            if (v is ViewGroup g && !(g is ViewPager))
            {
                int w = 0, h = 0;
                var vertical = Vertical(g);
                foreach (var c in g.Children)
                {
                    if (!Shown(c)) continue;
                    var m = Measure(c, availW, availH);
                    if (g is LinearLayout && !vertical) { w += m.W; h = Math.Max(h, m.H); }
                    else if (vertical) { w = Math.Max(w, m.W); h += m.H; }
                    else { w = Math.Max(w, m.W); h = Math.Max(h, m.H); }
                }
                return (w, h);
            }
            if (v is TextView t)
            {
                var lines = t.Text.Split('\n');
                var longest = 0;
                foreach (var l in lines) longest = Math.Max(longest, l.Length);
                return (longest * 8, lines.Length * 21);
            }
            if (v is ImageView i && i.ImageBitmap != null) return (i.ImageBitmap.Width, i.ImageBitmap.Height);
            return (0, 0);
        }

        static void Place(View v, int left, int top, int width, int height)
        {
            v.SetFrame(left, top, width, height);
            if (!(v is ViewGroup g)) return;
            if (g is GridView grid && grid.NumColumns > 1)
            {
                var cell = width / grid.NumColumns;
                int row = 0, rowHeight = 0, column = 0;
                foreach (var c in g.Children)
                {
                    if (!Shown(c)) continue;
                    var m = Measure(c, cell, height);
                    Place(c, column * cell, row, m.W, m.H);
                    rowHeight = Math.Max(rowHeight, m.H);
                    if (++column == grid.NumColumns) { column = 0; row += rowHeight; rowHeight = 0; }
                }
                return;
            }
            if (g is LinearLayout || (g is AdapterView && !(g is Spinner)))
            {
                var vertical = Vertical(g);
                var total = vertical ? height : width;
                float weights = 0;
                var used = 0;
                foreach (var c in g.Children)
                {
                    if (!Shown(c)) continue;
                    if (c.LayoutWeight > 0) { weights += c.LayoutWeight; continue; }
                    var m = Measure(c, width, height);
                    used += vertical ? m.H : m.W;
                }
                var rest = Math.Max(0, total - used);
                var pos = 0;
                foreach (var c in g.Children)
                {
                    if (!Shown(c)) continue;
                    var m = Measure(c, width, height);
                    if (c.LayoutWeight > 0)
                    {
                        var extra = (int)(rest * c.LayoutWeight / weights);
                        if (vertical) m.H = (c.LayoutHeight > 0 ? c.LayoutHeight : 0) + extra;
                        else m.W = (c.LayoutWidth > 0 ? c.LayoutWidth : 0) + extra;
                    }
                    if (vertical) { Place(c, 0, pos, m.W, m.H); pos += m.H; }
                    else { Place(c, pos, 0, m.W, m.H); pos += m.W; }
                }
                return;
            }
            foreach (var c in g.Children)
            {
                if (!Shown(c)) continue;
                if (g is ViewPager) { Place(c, 0, 0, width, height); continue; }
                var m = Measure(c, width, height);
                Place(c, 0, 0, m.W, m.H);
            }
        }
    }
}
