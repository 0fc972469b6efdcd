using System;
using System.Collections.Generic;
using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Gives cached reflection data for ReflectedType; a null attributeType halts.
	/// </summary>
	public interface ITypeReflectionPolicy : IBuilderPolicy {

		Type ReflectedType { get; }

		[Pure]
		object[] GetTypeAttributes(bool inherit);

		[Pure]
		object[] GetMemberAttributes(MemberInfo member, bool inherit);

		IEnumerable<PropertyInfo> Properties { get; }

		IEnumerable<MethodInfo> Methods { get; }

		IEnumerable<EventInfo> Events { get; }

		[Pure, ContractAnnotation("attributeType:null => halt")]
		bool HasAttribute([NotNull] Type attributeType);
	}
}
