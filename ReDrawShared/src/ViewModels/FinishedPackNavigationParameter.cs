/*
 * Navigation parameter type that carries no data; its constructor does nothing.
 */
using ReDraw.Shared.Models;

namespace ReDraw.Shared.ViewModels
{
    public class FinishedPackNavigationParameter
    {
        public FinishedPackNavigationParameter()
        {

        }
    }
}
