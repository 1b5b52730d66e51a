// Stand-in for the Lottie animation view: a view that records that its animation was played.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : View
    {
        int _plays;

        public LottieAnimationView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        // Like other animations here it runs to its end at once.
        public void PlayAnimation()
        {
            _plays++;
        }

        // What the device shows for this view.
        public override string ToString() => _plays == 0 ? "animation=idle" : "animation=played " + _plays + "x";
    }
}
