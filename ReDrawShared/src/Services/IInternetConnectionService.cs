/*
 * Declares no members, so any class can implement it without adding code.
 */
namespace ReDraw.Shared.Services
{
    public interface IInternetConnectionService
    {
    }
}
