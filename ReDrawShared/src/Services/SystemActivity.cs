namespace ReDraw.Shared.Services
{
    public enum SystemActivity
    {
        Rate,
        Purchase,
        OpenDevelopersPage,
        StoreReviewApp = Rate,
        StoreOtherApps = OpenDevelopersPage
    }
}
