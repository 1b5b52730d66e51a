// Stand-in for Android.Support.Design.Widget: TabLayout, whose tabs are the pager's page titles.
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;

namespace Android.Support.Design.Widget
{
    public class TabLayout : Android.Views.ViewGroup
    {
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal ViewPager Pager { get; private set; }

        internal IList<string> Tabs
        {
            get
            {
                var tabs = new List<string>();
                var adapter = Pager?.Adapter;
                for (var i = 0; adapter != null && i < adapter.Count; i++) tabs.Add(adapter.GetPageTitleFormatted(i)?.ToString());
                return tabs;
            }
        }

        public void SetupWithViewPager(ViewPager viewPager) => Pager = viewPager;

        /// <summary>
        /// Ignored in this stub; Android's TabLayout applies these colours to its tab text.
        /// </summary>
        public void SetTabTextColors(int normalColor, int selectedColor) { }
    }
}
