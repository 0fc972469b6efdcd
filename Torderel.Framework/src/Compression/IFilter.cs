using System;
using Torderel.Framework.Collections;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Offers the ability to filter items to process with archive actions.
    /// Constraints are expressed as regular expressions.
    /// All functions taking a filter again can be used in calls of compress or extract actions of IArchive.
    /// </summary>
    public interface IFilter
    {
        /// <summary>
        /// Sets or gets if the constraint on names should also be checked on contained files on folder matches
        /// </summary>
        bool Recursive { get; set; }

        /// <summary>
        /// Add a match for the name of a item. Every item that matches the specified filter will be processed on every action.
        /// </summary>
        /// <param name="expression">A regular expression. Every item whose name matches this expression will be processed in archive actions</param>
        void AddNameConstraint(string expression);

        /// <summary>
        /// Add a limitation for the write date of items to process
        /// </summary>
        /// <param name="fromDate">The DateTime specifying the earliest to use.</param>
        /// <param name="toDate">The DateTime specifying the latest to use.</param>
        void AddWriteDateTimeConstraint(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Add a limitation for the size of items
        /// </summary>
        /// <param name="minSize">The minimum size an item can have</param>
        /// <param name="maxSize">The maximum size an item can have</param>
        void AddSizeConstraint(long minSize, long maxSize);
    }
}
