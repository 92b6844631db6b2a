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

    /// <summary>
    /// A composite item of the navigation tree: its id, its name and the type name of the viewer
    /// that it opens.
    /// </summary>
    public class NviCompositeItem : INviCompositeItem
    {
        private NviCompositeItem(Guid id, string name, string viewerType)
        {
            Id = id;
            Name = name;
            ViewerType = viewerType;
        }

        public Guid Id { get; }

        public string Name { get; }

        public string ViewerType { get; }

        public static INviCompositeItem DoMake(Guid id, string name, string viewerType)
        {
            return new NviCompositeItem(id, name, viewerType);
        }
    }
}
