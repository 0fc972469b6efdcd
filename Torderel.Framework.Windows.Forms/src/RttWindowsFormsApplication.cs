using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// RTT Module Definition for <see cref="AssemblyInfo.AssemblyTitle"/>.
	/// </summary>
	public abstract class RttWindowsFormsApplication : FrameworkTraceGroups
	{
		/// <summary>
		/// Defines application based trace groups and users for the <see cref="FrameworkWinForms"/> framework assembly.
		/// </summary>
		protected const Application APPLICATION = (Application)40;

		/// <summary>
		/// Each value becomes the component part of an OPCode; changing it changes every OPCode
		/// built with it.
		/// </summary>
		protected enum Component
		{
			Exceptions = 1,

			ExtendedControls = 2
		}
	}
}
