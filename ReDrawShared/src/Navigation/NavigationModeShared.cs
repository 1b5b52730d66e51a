/*
 * New, Back or Paused: the kind of navigation handed to page hooks.
 */
namespace ReDraw.Shared.Navigation
{
    public enum NavigationModeShared
    {
        New,
        Back,
        Paused
    }
}
