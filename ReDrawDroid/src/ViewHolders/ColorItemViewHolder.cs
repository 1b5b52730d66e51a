using Android.Views;

namespace ReDraw.Droid.ViewHolders
{
    /// <summary>
    /// Kept in a colour item's Tag so a recycled item view finds its colour bar again.
    /// </summary>
    public class ColorItemViewHolder : Java.Lang.Object
    {
        public View ColorBar { get; set; }
    }
}
