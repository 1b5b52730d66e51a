// Stand-in for Android.Animation: animators jump to their end value at once, endless ones run on the looper until cancelled.
using System;
using System.Reflection;
using Android.OS;
using SkiaSharp;

namespace Android.Animation
{
    public enum ValueAnimatorRepeatMode
    {
        Reverse = 2
    }

    public class ValueAnimator : Java.Lang.Object
    {
        public const int Infinite = -1;

        protected float[] Values;
        bool _ints;
        long _startTime, _duration = 300;
        int _generation;
        Views.Animations.IInterpolator _interpolator;

        public bool IsRunning { get; private set; }
        public int RepeatCount { get; set; }
        public ValueAnimatorRepeatMode RepeatMode { get; set; }
        public Java.Lang.Object AnimatedValue { get; private set; }

        public event EventHandler AnimationEnd;
        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { Values = Array.ConvertAll(values, i => (float)i), _ints = true };

        public ValueAnimator SetDuration(long duration) { _duration = duration; return this; }
        public void SetInterpolator(Views.Animations.IInterpolator value) => _interpolator = value;

        public void Start()
        {
            IsRunning = true;
            _generation++;
            Prepare();
            // Any RepeatCount other than Infinite jumps straight to the end value, fires Update
            // once and then AnimationEnd, ignoring the duration and repeats. Android's
            // ValueAnimator instead animates over the duration and repeats RepeatCount more times.
            if (RepeatCount != Infinite)
            {
                Apply(1f);
                Cancel();
                return;
            }
            _startTime = Looper.Now;
            Apply(0f);
            ScheduleFrame(_generation);
        }

        void ScheduleFrame(int generation)
        {
            Looper.MainLooper?.Post(() =>
            {
                if (!IsRunning || generation != _generation) return;
                var cycles = _duration <= 0 ? 0 : (double)(Looper.Now - _startTime) / _duration;
                var f = (float)(cycles - Math.Floor(cycles));
                if (RepeatMode == ValueAnimatorRepeatMode.Reverse && ((long)cycles) % 2 == 1) f = 1f - f;
                Apply(f);
                ScheduleFrame(generation);
            }, 33, true);
        }

        public void Pause() => _generation++;

        public void Cancel()
        {
            _generation++;
            if (!IsRunning) return;
            IsRunning = false;
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void Prepare() { }

        void Apply(float fraction)
        {
            var f = _interpolator?.GetInterpolation(fraction) ?? fraction;
            var value = Evaluate(Values, f);
            AnimatedValue = _ints ? (Java.Lang.Object)(int)Math.Round(value) : value;
            SetAnimatedValue(f);
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        internal virtual void SetAnimatedValue(float fraction) { }

        static float Evaluate(float[] values, float fraction)
        {
            if (values.Length == 1) return values[0];
            var pos = fraction * (values.Length - 1);
            var i = Math.Min((int)pos, values.Length - 2);
            return values[i] + (values[i + 1] - values[i]) * (pos - i);
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }
    }

    public class ObjectAnimator : ValueAnimator
    {
        object _target;
        string _property, _xProperty, _yProperty;
        float[] _given;
        Graphics.Path _path;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
            => new ObjectAnimator { _target = target, _property = propertyName, _given = values };

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string xPropertyName, string yPropertyName, Graphics.Path path)
            => new ObjectAnimator { _target = target, _xProperty = xPropertyName, _yProperty = yPropertyName, _path = path };

        protected override void Prepare()
        {
            if (_property == null) { Values = new[] { 0f, 1f }; return; }
            // One value animates from the property's current value, as on Android.
            Values = _given.Length == 1 ? new[] { Get(_property), _given[0] } : _given;
        }

        internal override void SetAnimatedValue(float fraction)
        {
            if (_property != null) { Set(_property, (float)AnimatedValue); return; }
            using (var measure = new SKPathMeasure(_path.Sk, false))
            {
                var p = measure.GetPosition(measure.Length * fraction);
                Set(_xProperty, p.X);
                Set(_yProperty, p.Y);
            }
        }

        PropertyInfo Property(string name) => _target.GetType().GetProperty(char.ToUpperInvariant(name[0]) + name.Substring(1));
        float Get(string name) => Convert.ToSingle(Property(name).GetValue(_target));
        void Set(string name, float value) => Property(name).SetValue(_target, value);
    }
}
