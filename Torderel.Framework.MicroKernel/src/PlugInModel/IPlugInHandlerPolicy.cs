using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.PlugInModel
{
	/// <summary>
	/// Properties is never null; PlugInName may be null.
	/// </summary>
	internal interface IPlugInHandlerPolicy : IBuilderPolicy {

		[CanBeNull]
		string PlugInName { get; }

		bool PlugInRequired { get; }

		[NotNull]
		IDictionary<string,string> Properties { get; }
	}
}
