using System;

namespace Torderel.VGS.Core
{
	/// <summary>
	/// ProcessLinkWindow has the implicit value 0.
	/// </summary>
	public enum WpfControlContainer
	{
		ProcessLinkWindow
	}

	/// <summary>
	/// Benannte Schlüssel für den WpfController
	/// </summary>
	public static class WpfControlContainerKeys
	{

		/// <summary>
		/// These key strings must match exactly between the code that stores a value and the code
		/// that reads it. A key with no match is simply not found.
		/// </summary>
		public const String ProcessUniqueId = "ProcessUniqueId";

		public const String ProcessName = "ProcessName";

		public const String ActivityUniqueId = "ActivityUniqueId";

		public const String ActivityId = "ActivityId";

		public const String ActivityName = "ActivityName";
	}
}
