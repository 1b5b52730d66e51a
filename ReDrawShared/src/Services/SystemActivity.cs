/*
 * System actions the app can launch: store review, purchase, or other apps.
 */
namespace ReDraw.Shared.Services
{
    public enum SystemActivity
    {
        StoreReviewApp,
        Purchase,
        StoreOtherApps
    }
}
