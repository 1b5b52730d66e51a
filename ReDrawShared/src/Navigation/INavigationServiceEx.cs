/*
 * Cross-platform navigation contract: navigate by string page key with an optional parameter, go
 * back, trim or clear history.
 */
namespace ReDraw.Shared.Navigation
{
    public interface INavigationServiceEx
    {
        object CurrentPageParam { get; set; }
        string CurrentPageKey { get; set; }
        bool IsBackNavigated { get; set; }

        bool CanGoBack();
        void ClearNavigationHistory();
        void GoBack();
        void Navigate(string pageKey, object parameter = null);
        void RemoveBackEntry(int entries);
    }
}
