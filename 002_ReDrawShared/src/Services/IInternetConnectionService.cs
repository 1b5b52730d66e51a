namespace ReDraw.Shared.Services
{
    public interface IInternetConnectionService
    {
        bool HasInternetAccess { get; }

        bool CheckInternetAccess();
    }
}
