using System;

namespace Bis.Core.Navigation
{
    /// <summary>
    /// Makes the groups of the navigation tree.
    /// </summary>
    public interface INviItemBasedGroupFactory
    {
    }

    /// <summary>
    /// Makes the composite item of the navigation tree that has the given id, or gives null for
    /// an id it does not know.
    /// </summary>
    public interface INviCompositeItemFactory
    {
        INviCompositeItem Create(IServiceProvider sp, Guid id);
    }

    /// <summary>
    /// An item of the navigation tree that opens a viewer.
    /// </summary>
    public interface INviCompositeItem
    {
    }
}
