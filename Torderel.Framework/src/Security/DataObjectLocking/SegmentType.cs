using System;
using System.Xml.Serialization;
namespace Torderel.Framework.Security.DataObjectLocking
{
	/// <summary>
	/// Defines different types of <see cref="Segment"/>.
	/// </summary>
  [Serializable()]
	public enum SegmentType
	{
		/// <summary>
		/// Used for consditions of type <see cref="NumericCondition"/>
		/// </summary>
		Numeric = 1,
		/// <summary>
		/// Used for conditions of type <see cref="AlphaNumericCondition"/>
		/// </summary>
		Alphanumeric = 2,
		/// <summary>
		/// The Default type.
		/// </summary>
		None = 0
	}
}
