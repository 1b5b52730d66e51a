/*
 * Lets a platform fill a dictionary mapping page keys to its page types.
 */
using System;
using System.Collections.Generic;

namespace ReDraw.Shared.Navigation
{
    public interface IPageAssociation
    {
        void AssociatePages(Dictionary<string, Type> pageKeys);
    }
}
