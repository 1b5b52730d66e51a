/*
 * Declares no members; implementing it needs no code at all.
 */
namespace ReDraw.Shared.Services
{
    public interface IUICaller
    {
    }
}
