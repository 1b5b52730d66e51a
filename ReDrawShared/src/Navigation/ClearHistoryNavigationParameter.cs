namespace ReDraw.Shared.Navigation
{
    /// <summary>
    /// Navigating with this clears the history first; Parameter is what the page then receives.
    /// </summary>
    public class ClearHistoryNavigationParameter
    {
        public object Parameter { get; set; }
    }
}
