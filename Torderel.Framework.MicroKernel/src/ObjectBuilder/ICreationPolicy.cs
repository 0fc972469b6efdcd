using System;
using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// SelectConstructor may return null when no constructor fits; a null type halts.
	/// </summary>
	public interface ICreationPolicy : IBuilderPolicy {

		[ContractAnnotation("type:null => halt")]
		[CanBeNull]
		ConstructorInfo SelectConstructor(IBuilderContext context, [NotNull] Type type, string id);

		/// <summary>
		/// A null constructor halts; the returned array supplies the constructor's arguments.
		/// </summary>
		[ContractAnnotation("constructor:null => halt")]
		object[] GetParameters([NotNull] IBuilderContext context, [NotNull] Type type, [CanBeNull] string id, [NotNull] ConstructorInfo constructor);
	}
}
