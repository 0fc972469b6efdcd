using System;

namespace Torderel.Framework.Security.DataObjectLocking
{
	/// <summary>
	/// Defines common behaviour that can be found in a segment hierarchy.
	/// </summary>
	public interface IComparableSegment
	{
        /// <summary>
        /// Determines whether the content of a specified object is contained in a instance.
        /// </summary>
        /// <param name="data">The object to locate.</param>
        /// <returns>True if an equivalent value is found.</returns>
		Boolean Contains(IComparableSegment data);
	}
}
