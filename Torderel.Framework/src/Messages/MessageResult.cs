using System.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// Describes the result that was choosen from a message box.
	/// </summary>
	public enum MessageResult
	{
		/// <summary>
		/// None is the first member and so the default value of a MessageResult field that was
		/// never assigned.
		/// </summary>
		None,
		Ok,
		Cancel,
		Abort,
		Retry,
		Ignore,
		Yes,
		No,		
		YesAll,
		NoAll,

		/// <summary>
		/// The same result as <see cref="Ok"/>, under the spelling the VVpro presentation compares with.
		/// </summary>
		OK = Ok,
		YES = Yes
	}
}
