/*
 * Enumerates the two platforms the shared code distinguishes: Android and UWP.
 */
namespace ReDraw.Shared.Models
{
    public enum DevicePlatform
    {
        Android,
        UWP
    }
}
