using System.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// Describes the State that was choosen from a message box.
	/// </summary>
	public enum MessageState
	{
		/// <summary>
		/// Read is the first member and so the default value; an unset MessageState reads as Read,
		/// not as None.
		/// </summary>
		Read,
		None
	}
}
