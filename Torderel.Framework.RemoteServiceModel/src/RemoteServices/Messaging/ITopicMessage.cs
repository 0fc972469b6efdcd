using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace Torderel.Framework.RemoteServices.Messaging {
	public interface ITopicMessage {
		MessageType MessageType { get; }

		string TopicName { get; }
		string SessionId { get; }
		/// <summary>
		/// IntContent is nullable, so a missing int is distinct from zero.
		/// </summary>
		int? IntContent { get; }
		string StringContent { get; }

		byte[] GetByteArrayContent();

		/// <summary>
		/// CA1024 is suppressed; this is kept a method, matching GetByteArrayContent.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "WI15438")]
		IDictionary<string, string> GetTableContent();
	}
}
