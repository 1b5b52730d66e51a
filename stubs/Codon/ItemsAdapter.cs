// Stand-in for Codon's list adapter: one view per item, inflated from the list's c:ItemTemplate and bound to its item.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Codon.UI.Data
{
    sealed class ItemsAdapter : BaseAdapter
    {
        readonly XmlBindingApplicator _applicator;
        readonly Context _context;
        readonly IEnumerable _items;
        readonly int _layoutId;
        readonly Dictionary<int, View> _views = new Dictionary<int, View>();

        public ItemsAdapter(XmlBindingApplicator applicator, Context context, IEnumerable items, int layoutId, UiThread ui)
        {
            _applicator = applicator;
            _context = context;
            _items = items;
            _layoutId = layoutId;
            if (items is INotifyCollectionChanged observable)
                observable.CollectionChanged += (s, e) => ui.Run(() =>
                {
                    _views.Clear();
                    NotifyDataSetChanged();
                });
        }

        public override int Count => _items.Cast<object>().Count();

        public override Java.Lang.Object GetItem(int position) => null;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Views are kept per position, so asking again does not bind the item twice.
            if (!_views.TryGetValue(position, out var view))
            {
                view = LayoutInflater.From(_context).Inflate(_layoutId, parent, false);
                _applicator.ApplyBindings(view, _items.Cast<object>().ElementAt(position), _layoutId);
                _views[position] = view;
            }
            return view;
        }
    }
}
