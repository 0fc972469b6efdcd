using System;

namespace Torderel.Framework.MicroKernel
{
	/// <summary>
	/// Marks an interface as a service contract that implementations register under.
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
	public sealed class ServiceRegistrationAttribute : Attribute
	{
	}
}
