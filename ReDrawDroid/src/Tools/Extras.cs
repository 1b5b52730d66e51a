namespace ReDraw.Droid.Tools
{
    /// <summary>
    /// Keys of the intent extras the app reads.
    /// </summary>
    public static class Extras
    {
        // A deep link handed to MainActivity, e.g. from a notification.
        public const string Launch = "Launch";
    }
}
