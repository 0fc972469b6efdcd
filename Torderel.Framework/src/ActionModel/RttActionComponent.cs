using D = System.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Class which contains all RttOPCodes for the Torderel.Framework.ActionModel component
	/// </summary>
	public abstract class RttActionComponent
		: RttActionModelApplication
	{
		/// <summary>
		/// Every code created in this class is tagged with the Action component.
		/// </summary>
		private const Component COMPONENT = Component.Action;

		/// <summary>
		/// The private constructor, together with the abstract modifier, means the class is only a
		/// holder for the static codes.
		/// </summary>
		private RttActionComponent()
		{
		}

		private enum Module
		{
			/// <summary>
			/// Only one module exists, so codes here are told apart by the numeric code alone.
			/// </summary>
			None,
		};

		/// <summary>
		/// Creates an OPCode for this component with given components.
		/// </summary>
		/// <param name="module"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		private static OPCode Create(Module module, int code)
		{
			// The codes are built from the System domain, the library's application value, this
			// component, the module and the number, with no tags.
			return new OPCode(OPDomain.System, (int)APPLICATION, (int)COMPONENT, (int)module, code, OPCodeTags.Empty);
		}

		/// <summary>Execute has been called for an action.
		/// without parameters. Use RTT to display call stack.</summary>
		public static readonly OPCode Execute = Create(Module.None, 001);

		/// <summary>ExecuteAsync has been called for an action.
		/// without parameters. Use RTT to display call stack.</summary>
		public static readonly OPCode ExecuteAsync = Create(Module.None, 002);
	}
}
