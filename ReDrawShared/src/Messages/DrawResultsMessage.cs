/*
 * Message handing a list of LineViewModel results to its receiver; the reference is stored, not
 * copied.
 */
using System.Collections.Generic;
using ReDraw.Shared.ViewModels;

namespace ReDraw.Shared.Messages
{
    public class DrawResultsMessage
    {
        public List<LineViewModel> Lines { get; }

        public DrawResultsMessage(List<LineViewModel> lines)
        {
            Lines = lines;
        }
    }
}
