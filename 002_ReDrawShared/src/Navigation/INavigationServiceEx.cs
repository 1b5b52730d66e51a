using System;

namespace ReDraw.Shared.Navigation
{
    public interface INavigationServiceEx
    {
        object CurrentPageParam { get; set; }
        string CurrentPageKey { get; set; }
        bool IsBackNavigated { get; set; }

        bool CanGoBack();
        void ClearNavigationHistory();
        void ClearNavigationHistoryButFirstPage();
        object GetContent();
        Type GetCurrentPageType();
        void GoBack();
        void Navigate(string pageKey, object parameter = null);
        void RefreshCurrentPage();
        void RemoveBackEntry(int entries = 1);
        void ResetPageCache();
    }
}
