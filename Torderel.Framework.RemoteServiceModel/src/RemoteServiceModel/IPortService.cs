using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel {
	public interface IPortService {
		/// <summary>
		/// Kept a method despite CA1024; the collection and its items are annotated non-null.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "WI15425")]
		[NotNull]
		[ItemNotNull]
		Collection<PortInfo> GetAltPorts();

		/// <summary>
		/// key and host must both be non-null; PortServiceKey holds the key strings.
		/// </summary>
		int GetPort([NotNull] string key, [NotNull] string host);
	}
}
