using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Wraps a reflection member so callers can read its attributes and parameters.
	/// </summary>
	public interface IReflectionMemberInfo<TMemberInfo> {
		TMemberInfo MemberInfo { get; }

		string Name { get; }

		[Pure, ContractAnnotation("attributeType:null => halt")]
		object[] GetCustomAttributes([NotNull] System.Type attributeType, bool inherit);

		[Pure]
		object[] GetCustomAttributes(bool inherit);

		/// <summary>
		/// Never returns null; a member with no parameters gives an empty array.
		/// </summary>
		[NotNull, Pure]
		ParameterInfo[] GetParameters();
	}
}
