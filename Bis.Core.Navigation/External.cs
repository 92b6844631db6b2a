#region using

using System;

// ReSharper disable once RedundantUsingDirective
using System.Collections.Generic;
// ReSharper disable once RedundantUsingDirective
using System.Diagnostics;

// ReSharper disable once RedundantUsingDirective
using System.Runtime.CompilerServices;
using TraceLevel = Bis.Core.Diagnostics.TraceLevel;

// ReSharper disable once RedundantUsingDirective
using System.Linq;

#endregion

// ReSharper disable once RedundantUsingDirective
#region inserted usings
using System.Collections;
#endregion

namespace Bis.Core.Navigation
{
    /// <summary>
    /// A collection of <see cref="INviItemBasedGroupFactory"/> objects.
    /// </summary>
    public class NviItemBasedGroupFactoryCollection : System.Collections.ReadOnlyCollectionBase
    {
        /// <summary>
        /// Constructs a new <see cref="NviItemBasedGroupFactoryCollection"/> instance.
        /// </summary>
        /// <param name="sourceList">A list of <see cref="INviItemBasedGroupFactory"/> instances.</param>
        public NviItemBasedGroupFactoryCollection(System.Collections.IList sourceList)
        {
            // Copies the elements of sourceList once, in their order, so later changes to
            // sourceList are not seen here. The elements themselves are shared, not cloned.
            // ArrayList.AddRange throws ArgumentNullException when sourceList is null, and an
            // empty list gives an empty collection. The element types are not checked here, so a
            // wrong type only fails later when it is read through the indexer.
            this.InnerList.AddRange(sourceList);
        }

        #region #indexer methods# INviItemBasedGroupFactory this[int]

        /// <summary>
        /// Gets an item at the specified position.
        /// </summary>
        /// <param name="index">The numerical position of the <see cref="INviItemBasedGroupFactory"/> to be fetched.</param>
        public INviItemBasedGroupFactory this[int index]
        {
            // The cast throws InvalidCastException if the constructor was given an element that is
            // not an INviItemBasedGroupFactory. A null element is returned as null. An index below
            // 0 or at or above Count throws ArgumentOutOfRangeException.
            get { return (INviItemBasedGroupFactory)this.InnerList[index]; }
        }

        #endregion #indexer methods#

        #region #methods# int IndexOf(INviItemBasedGroupFactory), bool Contains(INviItemBasedGroupFactory)

        /// <summary>
        /// Gets the 0-based position of a <see cref="INviItemBasedGroupFactory"/> instance in the collection.
        /// </summary>
        /// <param name="value">The <see cref="INviItemBasedGroupFactory"/> instance to be looked for.</param>
        /// <returns>The 0-based position in the collection.</returns>
        public int IndexOf(INviItemBasedGroupFactory value)
        {
            // Returns -1 when the value is absent. Matching uses Equals, so with duplicates the
            // first position is returned, e.g. for [a, b, a] the result for a is 0.
            return this.InnerList.IndexOf(value);
        }

        /// <summary>
        /// Checks the containment of a specified <see cref="INviItemBasedGroupFactory"/> instance in the collection.
        /// </summary>
        /// <param name="value">The <see cref="INviItemBasedGroupFactory"/> instance to check.</param>
        /// <returns>A boolean value representing the containment of the specified <see cref="INviItemBasedGroupFactory"/> instance in the collection.</returns>
        public bool Contains(INviItemBasedGroupFactory value)
        {
            return this.InnerList.Contains(value);
        }

        #endregion #methods#
    }

    /// <summary>
    /// A collection of <see cref="INviCompositeItemFactory"/> objects.
    /// </summary>
    public class NviCompositeItemFactoryCollection : System.Collections.ReadOnlyCollectionBase
    {
        /// <summary>
        /// Constructs a new <see cref="NviCompositeItemFactoryCollection"/> instance.
        /// </summary>
        /// <param name="sourceList">A list of <see cref="INviCompositeItemFactory"/> instances.</param>
        public NviCompositeItemFactoryCollection(System.Collections.IList sourceList)
        {
            // Same copy rules as the group factory collection: the order is kept, a null
            // sourceList throws, and the element types are only checked when they are read through
            // the indexer.
            this.InnerList.AddRange(sourceList);
        }

        #region #indexer methods# INviCompositeItemFactory this[int]

        /// <summary>
        /// Gets an item at the specified position.
        /// </summary>
        /// <param name="index">The numerical position of the <see cref="INviCompositeItemFactory"/> to be fetched.</param>
        public INviCompositeItemFactory this[int index]
        {
            // Throws InvalidCastException for an element that is not an INviCompositeItemFactory,
            // and ArgumentOutOfRangeException for an index outside 0 to Count - 1.
            get { return (INviCompositeItemFactory)this.InnerList[index]; }
        }

        #endregion #indexer methods#

        #region #methods# int IndexOf(INviCompositeItemFactory), bool Contains(INviCompositeItemFactory)

        /// <summary>
        /// Gets the 0-based position of a <see cref="INviCompositeItemFactory"/> instance in the collection.
        /// </summary>
        /// <param name="value">The <see cref="INviCompositeItemFactory"/> instance to be looked for.</param>
        /// <returns>The 0-based position in the collection.</returns>
        public int IndexOf(INviCompositeItemFactory value)
        {
            // Returns -1 when the value is absent. With duplicates the first match by Equals is
            // returned.
            return this.InnerList.IndexOf(value);
        }

        /// <summary>
        /// Checks the containment of a specified <see cref="INviCompositeItemFactory"/> instance in the collection.
        /// </summary>
        /// <param name="value">The <see cref="INviCompositeItemFactory"/> instance to check.</param>
        /// <returns>A boolean value representing the containment of the specified <see cref="INviCompositeItemFactory"/> instance in the collection.</returns>
        public bool Contains(INviCompositeItemFactory value)
        {
            return this.InnerList.Contains(value);
        }

        #endregion #methods#
    }
}
