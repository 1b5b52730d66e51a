// Stand-in for the circle page indicator: shows which page of its pager is current.
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace Com.Viewpagerindicator
{
    public class CirclePageIndicator : View
    {
        ViewPager _pager;

        public CirclePageIndicator(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public void SetViewPager(ViewPager view)
        {
            _pager = view;
        }

        // What the device shows for this view: the filled circle as "page=1/5" (from 0, as the pager shows itself).
        public override string ToString() => _pager?.Adapter == null ? "page=none" : "page=" + _pager.CurrentItem + "/" + _pager.Adapter.Count;
    }
}
