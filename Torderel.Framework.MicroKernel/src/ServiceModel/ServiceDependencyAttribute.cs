using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceModel
{
	/// <summary>
	/// Fills the member with the service of the member's type (or <see cref="Type"/>) from the
	/// services of the work item that builds the object. A missing required service throws
	/// <see cref="ServiceMissingException"/>; a missing optional one gives <see langword="null"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public sealed class ServiceDependencyAttribute : OptionalDependencyAttribute
	{
		[CanBeNull]
		public Type Type { get; set; }

		public override IParameter CreateParameter(Type memberType)
		{
			return new ServiceDependencyParameter(Type ?? memberType, Required);
		}

		private sealed class ServiceDependencyParameter : KnownTypeParameter
		{
			private readonly bool required;

			public ServiceDependencyParameter(Type serviceType, bool required)
				: base(serviceType)
			{
				this.required = required;
			}

			public override object GetValue(IBuilderContext context)
			{
				Guard.ArgumentNotNull(context, nameof(context));
				var workItem = context.Locator?.Get<WorkItem>(new DependencyResolutionLocatorKey(typeof(WorkItem), null));
				if (workItem == null || workItem.Services == null)
				{
					if (required)
						throw new ServiceMissingException(type);
					return null;
				}
				return workItem.Services.Get(type, required);
			}
		}
	}
}
