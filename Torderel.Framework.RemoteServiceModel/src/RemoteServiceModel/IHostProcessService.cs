using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel {
	public interface IHostProcessService {
		/// <summary>
		/// By the contract annotation, a null interfaceType yields null; other inputs may still
		/// yield null.
		/// </summary>
		[CanBeNull]
		[ContractAnnotation("interfaceType: null => null")]
		string CreateNewHost(System.Type interfaceType, [NotNull] string key);

		/// <summary>
		/// CA1004 is suppressed because TRemoteService is given only as a type argument, never
		/// inferred from a parameter.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		[CanBeNull]
		string CreateNewHost<TRemoteService>([NotNull] string key);

		/// <summary>
		/// The template overloads accept a null templateParameter dictionary.
		/// </summary>
		[CanBeNull]
		[ContractAnnotation("interfaceType: null => null")]
		string CreateNewHost(System.Type interfaceType, [NotNull] string templateKey, [CanBeNull] IDictionary<string, string> templateParameter);

		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		[CanBeNull]
		string CreateNewHost<TRemoteService>([NotNull] string templateKey, [CanBeNull] IDictionary<string, string> templateParameter);

		/// <summary>
		/// Annotated non-null, so callers check for an empty list rather than for null.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		[NotNull]
		IList<string> GetIds<TRemoteService>([NotNull] string key, bool isTemplate);

		[NotNull]
		IList<string> GetIds([NotNull] System.Type interfaceType, [NotNull] string key, bool isTemplate);

		bool StopProcess([NotNull] string hostId);

		bool KillProcess([NotNull] string hostId);
	}
}
