using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	public interface IPlugInHandler {

		/// <summary>
		/// The properties may be null.
		/// </summary>
		void BindPlugIn([NotNull] string plugInName, [CanBeNull] IDictionary<string, string> properties);
	}
}
