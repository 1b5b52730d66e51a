// Stand-in for Android.Views.Animations: view animations (not played) and interpolators.
using System;

namespace Android.Views.Animations
{
    public enum Dimension
    {
        RelativeToSelf = 1
    }

    public enum RepeatMode
    {
        Reverse = 2
    }

    public interface IInterpolator
    {
        float GetInterpolation(float input);
    }

    public abstract class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        public long Duration { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public int RepeatCount { get; set; }
        public IInterpolator Interpolator { get; set; }
    }

    public class ScaleAnimation : Animation
    {
        /// <summary>
        /// Every argument is dropped here, whereas Android's constructor keeps the scale factors
        /// and pivots.
        /// </summary>
        public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }

    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => (float)(Math.Cos((input + 1) * Math.PI) / 2 + 0.5);
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => 1f - (1f - input) * (1f - input);
    }
}
