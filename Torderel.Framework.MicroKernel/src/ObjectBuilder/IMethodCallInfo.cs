using System;
using System.Reflection;

namespace Torderel.Framework.ObjectBuilder {
	public interface IMethodCallInfo {

		/// <summary>
		/// Supplies the arguments for the method chosen by SelectMethod.
		/// </summary>
		object[] GetParameters(IBuilderContext context, Type type, string id, MethodInfo methodInfo);
		MethodInfo SelectMethod(IBuilderContext context, Type type, string id);
	}
}
