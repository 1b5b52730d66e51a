// Stand-in for Android.Support.V4.View: ViewPager and PagerAdapter (pages within the offscreen limit are made; the current one is shown).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionNone = -2;

        internal event Action Changed;

        public abstract int Count { get; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual int GetItemPosition(Java.Lang.Object @object) => -1;
        public void NotifyDataSetChanged() => Changed?.Invoke();

        /// <summary>
        /// Returns null unless a subclass overrides it, and DataSetChanged passes that to
        /// GetItemPosition; Android's ViewPager passes the object that InstantiateItem returned for
        /// the page instead.
        /// </summary>
        internal virtual Java.Lang.Object ItemAt(int position) => null;
        internal abstract Android.Views.View InstantiateView(ViewPager pager, int position);
    }

    /// <summary>
    /// This stub has no touch handling, so pages change only when CurrentItem is set, while
    /// Android's ViewPager also changes them on swipes.
    /// </summary>
    public class ViewPager : Android.Views.ViewGroup
    {
        readonly Dictionary<int, Android.Views.View> _pages = new Dictionary<int, Android.Views.View>();
        PagerAdapter _adapter;
        int _currentItem;
        int _offscreenPageLimit = 1;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) { _adapter.Changed -= DataSetChanged; DestroyAll(); }
                _adapter = value;
                _currentItem = 0;
                if (_adapter != null) _adapter.Changed += DataSetChanged;
                Populate();
            }
        }

        public int CurrentItem
        {
            get => _currentItem;
            set
            {
                if (_adapter == null || _adapter.Count == 0) return;
                var item = Math.Max(0, Math.Min(value, _adapter.Count - 1));
                if (item == _currentItem) return;
                _currentItem = item;
                Populate();
                PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            }
        }

        public int OffscreenPageLimit
        {
            get => _offscreenPageLimit;
            set { _offscreenPageLimit = Math.Max(1, value); Populate(); }
        }

        internal Android.Views.View CurrentPage => _pages.TryGetValue(_currentItem, out var v) ? v : null;

        void DataSetChanged()
        {
            foreach (var position in new List<int>(_pages.Keys))
                if (_adapter.GetItemPosition(_adapter.ItemAt(position)) == PagerAdapter.PositionNone || position >= _adapter.Count) Destroy(position);
            if (_currentItem >= _adapter.Count) _currentItem = Math.Max(0, _adapter.Count - 1);
            Populate();
        }

        void Populate()
        {
            if (_adapter == null) return;
            for (var i = 0; i < _adapter.Count; i++)
            {
                var inRange = Math.Abs(i - _currentItem) <= _offscreenPageLimit;
                if (inRange && !_pages.ContainsKey(i))
                {
                    var view = _adapter.InstantiateView(this, i);
                    _pages[i] = view;
                    if (view != null) AddView(view);
                }
                else if (!inRange && _pages.ContainsKey(i)) Destroy(i);
            }
        }

        void Destroy(int position)
        {
            if (_pages.TryGetValue(position, out var view) && view != null) RemoveView(view);
            _pages.Remove(position);
        }

        void DestroyAll()
        {
            foreach (var position in new List<int>(_pages.Keys)) Destroy(position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}
