using System;

namespace Torderel.Framework.ObjectBuilder.Generated
{
	/// <summary>
	/// The type reflection policy that <see cref="TypeReflectionOptimizer"/> hands out for
	/// <see cref="Torderel.Framework.WorkItemModel.WorkItem"/> (the generator's output for that type).
	/// </summary>
	public sealed class WorkItemTypeReflectionPolicy_1 : TypeReflectionPolicy
	{
		public WorkItemTypeReflectionPolicy_1(Type reflectedType)
			: base(reflectedType)
		{
		}
	}
}
