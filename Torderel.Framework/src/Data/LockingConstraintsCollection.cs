using System.Collections.Generic;

namespace Torderel.Framework.Data
{
	/// <summary>
	/// This is a named list type for passing several constraint sets together.
	/// </summary>
	public class LockingConstraintsCollection : List<LockingConstraints>
	{
	}
}
