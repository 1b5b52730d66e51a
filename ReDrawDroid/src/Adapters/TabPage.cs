/*
 * Pairs the title shown for a pager page with its fragment.
 */
using Android.Support.V4.App;

namespace ReDraw.Droid.Adapters
{
    public class TabPage
    {
        public string Title { get; set; }

        public Fragment Fragment { get; set; }

    }
}
