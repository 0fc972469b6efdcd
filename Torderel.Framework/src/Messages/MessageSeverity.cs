using System.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// Describes the Severity that was choosen from a message box.
	/// </summary>
	public enum MessageSeverity
	{
		/// <summary>
		/// Error is the first member and so the default value; an unset MessageSeverity reads as an
		/// error, not as None.
		/// </summary>
		Error,
		Warning,
		Question,
		Information,
		MessageNode,
		None
	}
}
