// Stand-in for App Center's crash reporting service (named at start only).
namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
    }
}
