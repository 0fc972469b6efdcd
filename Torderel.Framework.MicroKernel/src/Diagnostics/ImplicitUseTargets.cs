using System;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// This enumeration lists all imlicit use targets.
	/// </summary>
	[Flags]
	public enum ImplicitUseTargetFlags
	{
		/// <summary>
		/// Default in this case means, that everything will be used implicitly.
		/// </summary>
		Default = Itself,
		/// <summary>
		/// Only the type or method should be used implicitly. This means, do not 
		/// take depedant members (child methods) into account.
		/// </summary>
		Itself = 1,
		/// <summary>
		/// Only the members, but not the type or method itself.
		/// </summary>
		Members = 2,
		/// <summary>
		/// Type or method and all dependant members.
		/// </summary>
		WithMembers = Itself | Members
	}

	/// <summary>
	/// This enumeration lists all imlicit use targets.
	/// </summary>
	[Obsolete("Use 'ImplicitUseTargetFlags' instead.")]
	[Flags]
	public enum ImplicitUseTargets
	{
		/// <summary>
		/// Default in this case means, that everything will be used implicitly.
		/// </summary>
		Default = Itself,
		/// <summary>
		/// Only the type or method should be used implicitly. This means, do not 
		/// take depedant members (child methods) into account.
		/// </summary>
		Itself = 1,
		/// <summary>
		/// Only the members, but not the type or method itself.
		/// </summary>
		Members = 2,
		/// <summary>
		/// Type or method and all dependant members.
		/// </summary>
		WithMembers = Itself | Members
	}
}
