/*
 * Holds the names of the WMI classes the diagnostics query, as string constants. Because they are
 * const, each value is compiled into every caller, so changing one means recompiling the code that
 * uses it.
 */
namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// The WMI classes the diagnostics read (field name = class name).
	/// </summary>
	public static class WmiClassesConstants
	{
		public const string Win32_OperatingSystem = "Win32_OperatingSystem";
		public const string Win32_ComputerSystem = "Win32_ComputerSystem";
		public const string Win32_Processor = "Win32_Processor";
		public const string Win32_BIOS = "Win32_BIOS";
		public const string Win32_LogicalDisk = "Win32_LogicalDisk";
		public const string Win32_PhysicalMemory = "Win32_PhysicalMemory";
		public const string Win32_VideoController = "Win32_VideoController";
		public const string Win32_Process = "Win32_Process";
		public const string Win32_NetworkAdapterConfiguration = "Win32_NetworkAdapterConfiguration";
	}
}
