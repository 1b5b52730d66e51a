// Stand-in for Android.Views: View, ViewGroup, LayoutInflater, MotionEvent, the window's display.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Device;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        public View(Context context, IAttributeSet attrs) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public XElement LayoutElement { get; set; }
        public ViewStates Visibility { get; set; }
        internal ViewGroup ParentGroup { get; set; }

        public float Alpha { get; set; } = 1f;
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float X { get => Left + TranslationX; set => TranslationX = value - Left; }
        public float Y { get => Top + TranslationY; set => TranslationY = value - Top; }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public int Left { get; internal set; }
        public int Top { get; internal set; }
        public int PaddingLeft { get; private set; }

        // layout_width / layout_height: -1 match_parent, else pixels
        internal int LayoutWidth, LayoutHeight;

        internal Color? BackgroundColor { get; private set; }

        public event EventHandler Click;

        internal bool HasClickHandlers => Click != null;

        /// <summary>
        /// Only the left padding is kept in this stub, while Android stores all four sides.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) => PaddingLeft = left;

        public void SetBackgroundColor(Color color) => BackgroundColor = color;

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public virtual void Draw(Canvas canvas)
        {
            if (BackgroundColor.HasValue) canvas.DrawColor(BackgroundColor.Value);
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas) { }

        /// <summary>
        /// Does nothing in this stub; on Android it schedules a redraw of the view.
        /// </summary>
        public void Invalidate() { }
        public void RequestLayout() => Phone.Current?.RequestLayout();

        internal void SetFrame(int left, int top, int width, int height)
        {
            Left = left; Top = top; Width = width; Height = height;
        }

        /// <summary>
        /// Both are empty in this stub, so no animation ever runs, unlike Android, which plays the
        /// animation on the view.
        /// </summary>
        public void StartAnimation(Animations.Animation animation) { }
        public void ClearAnimation() { }

        public void GetLocationOnScreen(int[] location)
        {
            float x = 0, y = 0;
            for (View v = this; v != null; v = v.ParentGroup) { x += v.X; y += v.Y; }
            location[0] = (int)x; location[1] = (int)y;
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            // A child that already has a parent is moved silently in this stub, while Android
            // throws when adding such a child.
            child.ParentGroup?.RemoveView(child);
            if (index < 0 || index > Children.Count) Children.Add(child); else Children.Insert(index, child);
            child.ParentGroup = this;
            RequestLayout();
        }

        /// <summary>
        /// No layout is requested after a removal in this stub, unlike Android's RemoveView.
        /// </summary>
        public virtual void RemoveView(View child)
        {
            if (Children.Remove(child)) child.ParentGroup = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in Children) c.ParentGroup = null;
            Children.Clear();
        }

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var c in Children)
            {
                var found = c.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            foreach (var c in Children)
            {
                if (c.Visibility != ViewStates.Visible) continue;
                canvas.Save();
                canvas.Translate(c.X, c.Y);
                c.Draw(canvas);
                canvas.Restore();
            }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;
        LayoutInflater(Context context) { _context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflater.Inflate(_context, resource, root, attachToRoot);
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x, _y;

        internal MotionEvent(MotionEventActions action, float x, float y) { ActionMasked = action; _x = x; _y = y; }

        public MotionEventActions ActionMasked { get; }
        public float GetX() => _x;
        public float GetY() => _y;
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        public void GetSize(Point outSize) { outSize.X = Phone.ScreenWidth; outSize.Y = Phone.ScreenHeight; }
    }
}
