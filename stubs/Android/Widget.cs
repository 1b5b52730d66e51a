// Stand-in for Android.Widget: text views, buttons, images, compound buttons, layouts, adapter views and adapters, toasts.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Device;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        bool _checked;

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler CheckedChange;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, EventArgs.Empty);
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal int ImageResource { get; private set; }
        internal Bitmap ImageBitmap { get; private set; }

        public void SetImageResource(int resId) { ImageResource = resId; ImageBitmap = null; }
        public void SetImageBitmap(Bitmap bm) { ImageBitmap = bm; ImageResource = 0; }

        protected override void OnDraw(Canvas canvas)
        {
            var bitmap = ImageBitmap ?? (ImageResource != 0 ? BitmapFactory.DecodeResource(ImageResource) : null);
            if (bitmap != null) canvas.DrawBitmap(bitmap, 0, 0);
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Orientation Orientation { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context _context;
        readonly int _resource;
        readonly IList<T> _objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) { _context = context; _resource = textViewResourceId; _objects = objects; }

        public override int Count => _objects.Count;
        /// <summary>
        /// Gives the item's string form in this stub, while Android's ArrayAdapter returns the item
        /// itself.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) => _objects[position]?.ToString();
        public override long GetItemId(int position) => position;

        /// <summary>
        /// Ignored in this stub; Android keeps this layout for the drop-down views.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? LayoutInflater.From(_context).Inflate(_resource, parent, false));
            view.Text = _objects[position]?.ToString();
            return view;
        }
    }

    /// <summary>An adapter view shows its adapter's item views as its children.</summary>
    public abstract class AdapterView : ViewGroup
    {
        BaseAdapter _adapter;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Changed -= OnDataSetChanged;
                _adapter = value;
                if (_adapter != null) _adapter.Changed += OnDataSetChanged;
                OnDataSetChanged();
            }
        }

        protected virtual void OnDataSetChanged()
        {
            RemoveAllViews();
            if (_adapter == null) return;
            // A new view is made for every item and no view is ever recycled here, while Android's
            // list views build only the visible rows and pass old views back as convertView.
            for (var i = 0; i < _adapter.Count; i++) AddView(_adapter.GetView(i, null, this));
        }

        internal void RaiseItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class GridView : AdapterView
    {
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int NumColumns { get; set; } = 1;
    }

    /// <summary>Shows the selected item; a changed selection is reported later on the looper, as Android does after layout.</summary>
    public class Spinner : AdapterView
    {
        int _reported = -1;
        bool _pending;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; private set; } = -1;

        public void SetSelection(int position, bool animate)
        {
            if (Adapter == null || position < 0 || position >= Adapter.Count) return;
            SelectedItemPosition = position;
            OnDataSetChanged();
        }

        protected override void OnDataSetChanged()
        {
            RemoveAllViews();
            if (Adapter == null || Adapter.Count == 0) { SelectedItemPosition = -1; return; }
            if (SelectedItemPosition < 0 || SelectedItemPosition >= Adapter.Count) SelectedItemPosition = 0;
            AddView(Adapter.GetView(SelectedItemPosition, null, this));
            if (_pending) return;
            _pending = true;
            Looper.MainLooper?.Post(() =>
            {
                _pending = false;
                if (Adapter == null || SelectedItemPosition < 0 || SelectedItemPosition == _reported) return;
                _reported = SelectedItemPosition;
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(_reported));
            });
        }
    }

    public enum ToastLength
    {
        Short = 0
    }

    public class Toast : Java.Lang.Object
    {
        string _text;

        /// <summary>
        /// The duration is ignored in this stub, and Show only prints the text.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { _text = text };

        public void Show() => DeviceOutput.Print("toast: " + _text);
    }
}
