/*
 * Supplies a ViewPager with prebuilt fragments and titles from a fixed TabPage array, with
 * FragmentStatePagerAdapter managing fragment state.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Java.Lang;

namespace ReDraw.Droid.Adapters
{
    public class PagerAdapter
        : FragmentStatePagerAdapter
    {
        private readonly TabPage[] _pages;

        public override int Count
        {
            get
            {
                return _pages.Length;
            }
        }

        public PagerAdapter(Context context, FragmentManager fm, TabPage[] pages)
            : base(fm)
        {
            _pages = pages;
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new String(_pages[position].Title);
        }

        /// <summary>
        /// Returns null for a null array or for an index outside 0 to Length-1, rather than
        /// throwing.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            if(_pages == null)
            {
                return null;
            }

            if(position >= 0 && position < _pages.Length)
            {
                return _pages[position].Fragment;
            }
            return null;
        }

        public override int GetItemPosition(Java.Lang.Object frag)
        {
            // Reporting PositionNone for every fragment makes the pager treat all pages as
            // changed, so NotifyDataSetChanged rebuilds them and rereads their titles.
            return PositionNone;
        }

        public void UpdateTitles()
        {
            NotifyDataSetChanged();
        }
    }
}
