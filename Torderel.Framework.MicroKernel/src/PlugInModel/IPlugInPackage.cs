using System.Collections;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	/// <summary>
	/// Holds the action and the names of the plug-ins it refers to; PlugInRefs is never null.
	/// </summary>
	public interface IPlugInPackage : Collections.IKeyedObject {

		string Action { get; }

		[NotNull]
		IList<string> PlugInRefs { get; }
	}
}
