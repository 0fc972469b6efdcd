using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.Framework.RemoteServiceModel.Streaming {
	[Flags]
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum StreamingTransferMode {
		/// <summary>
		/// None is 0, the default for an unset StreamingTransferMode field.
		/// </summary>
		None,
		LowMemory,
		Balanced,
		HighBandwidth
	}
}
