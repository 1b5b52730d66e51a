// Stand-in for App Center's analytics service (named at start only).
namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}
