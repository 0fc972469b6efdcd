using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security.Authorization
{
	/// <summary>
	/// This class provides a set of NUKO related helper methods to allow processing
	/// between the various NUKO identifier formats and the internal access management
	/// data model.
	/// </summary>
	public static class NukoHelper
	{
		/// <summary>
		/// Generates the role for a <code>AuthorizationEntry</code> out of a developerID and a subsystem.
		/// </summary>
		/// <param name="role">Normally this is developerID.</param>
		/// <param name="componentId">Normally this is the subsystem.</param>
		/// <returns>The result of mixing the componentID and role.</returns>
		[NotNull]
		public static string GenerateRoleFromComponentAndRole(string role, string componentId)
		{
			var val = string.Empty;
			if (!string.IsNullOrWhiteSpace(role) && !string.IsNullOrWhiteSpace(componentId))
			{
				// The combined form is "componentId#role"; GenerateResourceUriFromRole later
				// splits it on '#'.
				val = componentId + "#" + role;
			}
			else if (!string.IsNullOrWhiteSpace(role) && string.IsNullOrWhiteSpace(componentId))
			{
				// When only the component is given, or both parts are blank, the result is the
				// empty string.
				val = role;
			}
			return val;
		}

		/// <summary>
		/// Generates the NUKO developer component ID from an 
		/// URL to a NUKO identifier.
		/// </summary>
		/// <param name="resourceIdentifier">The resource identifier.</param>
		/// <returns>The result of the conversion.</returns>
		[NotNull]
		public static string GenerateRoleFromResourceUri(Uri resourceIdentifier)
		{
			var role = string.Empty;
			if (resourceIdentifier != null)
			{
				var uriStrings = resourceIdentifier.Segments;
				// The last URI segment holds the role, with '-' between subsystem and number; it
				// is mapped back to '#'.
				role = uriStrings[uriStrings.Length - 1];
				role = role.Replace('-', '#');
			}
			return role;
		}

		/// <summary>
		/// Generates the NUKO developer component ID from a NUKO identifier string.
		/// Such string is always mentioned to known/differed the textography: .../developerID-subsys
		/// </summary>
		/// <param name="resourceIdentifier">Stings that should convert.</param>
		/// <returns>The result of the conversion.</returns>
		[NotNull]
		public static string GenerateRoleFromResourceIdentifier(string resourceIdentifier)
		{
			var role = string.Empty;
			if (resourceIdentifier != null)
			{
				var uriStrings = resourceIdentifier.Split('/');
				role = uriStrings[uriStrings.Length - 1];
				role = role.Replace('-', '#');
			}
			return role;
		}

		/// <summary>
		/// Generates the NUKO developer component ID and the subsystem information from an 
		/// URL to a NUKO identifier.
		/// </summary>
		/// <param name="resourceIdentifier">The resourceIdentifier.</param>
		/// <param name="role">The role.</param>
		/// <param name="componentId">The component identifier key.</param>
		[ContractAnnotation("resourceIdentifier:null => halt")]
		public static void GenerateRoleFromResourceUri([NotNull] Uri resourceIdentifier, out string role, out string componentId)
		{
			try
			{
				if (resourceIdentifier == null)
				{
					throw new ArgumentException("Invalid parameter", nameof(resourceIdentifier));
				}
				role = string.Empty;
				componentId = string.Empty;
				var argsegmenturi = resourceIdentifier.Segments;
				if (argsegmenturi.Length < 2)
				{
					throw new ArgumentException("Invalid parameter, uri contains insufficient elements", nameof(resourceIdentifier));
				}
				// The Uri segments still end in '/', and the helper removes it from the component
				// part.
				GenerateRoleFromSegmentedResourceIdentifier(argsegmenturi, out role, out componentId);
			}
			catch (ArgumentException)
			{
				// Argument errors and severe runtime faults are rethrown; any other failure yields
				// empty role and component values.
				throw;
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				role = string.Empty;
				componentId = string.Empty;
			}
		}

		/// <summary>
		/// Generates the NUKO developer component ID and the subsystem information from a NUKO identifier string.
		/// Such string is always mentioned to known/differed the textography: .../developerID-subsys
		/// </summary>
		/// <param name="resourceIdentifier">Stings that should convert.</param>
		/// <param name="role">The role.</param>
		/// <param name="componentId">The string.</param>
		[ContractAnnotation("resourceIdentifier:null => halt")]
		public static void GenerateRoleFromResourceIdentifier([NotNull] string resourceIdentifier, out string role, out string componentId)
		{
			try
			{
				Guard.ArgumentNotNull(resourceIdentifier, nameof(resourceIdentifier));

				role = string.Empty;
				componentId = string.Empty;
				var uriStrings = resourceIdentifier.Split('/');

				if (uriStrings.Length < 2)
				{
					throw new ArgumentException("Invalid parameter, uri contains insufficient elements", nameof(resourceIdentifier));
				}
				GenerateRoleFromSegmentedResourceIdentifier(uriStrings, out role, out componentId);
			}
			catch (ArgumentException)
			{
				throw;
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				role = string.Empty;
				componentId = string.Empty;
			}
		}

		/// <summary>
		/// Generates the NUKO developer component ID and the subsystem information from a NUKO identifier string.
		/// Such string is always mentioned to known/differed the textography: .../developerID-subsys
		/// </summary>
		/// <param name="strResourceIdentifierSegments">An ordered collection of the split uri string.</param>
		/// <param name="role">The role .</param>
		/// <param name="componentId">The component id.</param>
		private static void GenerateRoleFromSegmentedResourceIdentifier(string[] strResourceIdentifierSegments,out string role, out string componentId)
		{
			var componentSegment = strResourceIdentifierSegments[strResourceIdentifierSegments.Length - 2];
			var roleSegment = strResourceIdentifierSegments[strResourceIdentifierSegments.Length - 1];

			// Uri.Segments leaves a trailing slash on every segment except the last; removing that
			// slash yields the bare component ID.
			if (componentSegment.IndexOf('/') > 0)
			{
				componentId = componentSegment.Remove(componentSegment.IndexOf('/'), 1);
			}
			else
			{
				componentId = componentSegment;
			}
			ValidateComponentId(componentId);

			// Only the first dash is removed, so "07-02" becomes "0702", which must then be four
			// characters long.
			if (roleSegment.IndexOf('-') > 0)
			{
				role = roleSegment.Remove(roleSegment.IndexOf('-'), 1);
			}
			else
			{
				role = roleSegment;
			}
			ValidateRoleId(role);
		}

		/// <summary>
		/// Gets the component ID from a resource URI, which usually identifies a NUKO
		/// expression.
		/// </summary>
		/// <param name="resourceIdentifier">The resourceIdentifier.</param>
		/// <returns>The result of the conversion.</returns>
		[ContractAnnotation("resourceIdentifier:null => halt")]
		public static string GetComponentIdFromResourceUri([NotNull] Uri resourceIdentifier)
		{
			try
			{
				Guard.ArgumentNotNull(resourceIdentifier, nameof(resourceIdentifier));

				// Errors from validation are ArgumentExceptions and are rethrown; other failures
				// return the empty string.
				var strComponentId = GetComponentIdFromSegmentedResourceIdentifier(resourceIdentifier.Segments);
				ValidateComponentId(strComponentId);
				return strComponentId;
			}
			catch (ArgumentException)
			{
				throw;
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Retrieves the NUKO ID and a corresponding component ID from the NUKO identifier string, which
		/// is mentioned to know/differed the textography: .../developerID-subsys.
		/// </summary>
		/// <param name="resourceIdentifier">Stings that should convert.</param>
		/// <returns>The result of the conversion.</returns>
		[ContractAnnotation("resourceIdentifier:null => halt")]
		public static string GetComponentIdFromResourceIdentifier([NotNull] string resourceIdentifier)
		{
			try
			{
				Guard.ArgumentNotNull(resourceIdentifier, nameof(resourceIdentifier));

				var strComponentId = GetComponentIdFromSegmentedResourceIdentifier(resourceIdentifier.Split('/'));
				ValidateComponentId(strComponentId);
				return strComponentId;
			}
			catch (ArgumentException)
			{
				throw;
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Retrieves the NUKO ID and a corresponding component ID.
		/// Such string is always mentioned to known/differed the textography: .../developerID-subsys.
		/// </summary>
		/// <param name="strResourceIdentifierSegments">An ordered collection of the split uri string.</param>
		/// <returns>The result of the conversion.</returns>
		internal static string GetComponentIdFromSegmentedResourceIdentifier(string[] strResourceIdentifierSegments)
		{
			var strComponentId = string.Empty;
			if (strResourceIdentifierSegments.Length < 2)
			{
				throw new ArgumentException("Invalid parameter, uri contains insufficient elements", nameof(strResourceIdentifierSegments));
			}
			var componentSegment = strResourceIdentifierSegments[strResourceIdentifierSegments.Length - 2];
			// A role segment with a dash means the component ID is in the segment before it.
			if (strResourceIdentifierSegments[strResourceIdentifierSegments.Length - 1].IndexOf('-') > 0)
			{
				if (componentSegment.IndexOf('/') > 0)
				{
					strComponentId = componentSegment.Remove(componentSegment.IndexOf('/'), 1);
				}
				else
				{
					strComponentId = componentSegment;
				}
			}
			else
			{
				var tmpLfDateString = strResourceIdentifierSegments[strResourceIdentifierSegments.Length - 1];
				// A four character last segment without a dash is taken as the role, so the
				// component is again taken from the segment before it.
				if (tmpLfDateString.Length == 4)
				{
					if (componentSegment.IndexOf('/') > 0)
					{
						strComponentId = componentSegment.Remove(componentSegment.IndexOf('/'), 1);
					}
					else
					{
						strComponentId = componentSegment;
					}
				}
				else if (tmpLfDateString.Length > 4)
				{
					// A longer last segment is taken as the component ID itself; lengths under
					// four leave the result empty, which validation then rejects.
					strComponentId = tmpLfDateString;
				}
			}
			return strComponentId;
		}

		/// <summary>
		/// Generates a URL that identifies the given developer component ID.
		/// </summary>
		/// <param name="principalRole">The Role-/Component-ID</param>
		/// <returns>The result of the conversion.</returns>
		[CanBeNull]
		public static Uri GenerateResourceUriFromRole(string principalRole)
		{
			Uri returnValue;
			try
			{
				var strUri = string.Empty;
				if (principalRole != null)
				{
					strUri = AuthorizationConstants.NukoProviderEndpoint;
					strUri += AuthorizationConstants.ResourceUriPrefix;
					strUri += principalRole;
					// The replacement runs over the whole string, so a '#' anywhere in the role
					// becomes '-'.
					strUri = strUri.Replace('#', '-');
				}
				// A null role leaves the string empty; new Uri then throws UriFormatException,
				// which the catch below turns into null.
				returnValue = new Uri(strUri);
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				returnValue = null;
			}
			return returnValue;
		}

		/// <summary>
		/// Gets the NUKO identifier for a certain component ID, which usually turns out
		/// to be NUKO string .../developerID-subsys.
		/// </summary>
		/// <param name="componentId">The role ID.</param>
		/// <returns>The result from the operation.</returns> 
		[CanBeNull]
		public static Uri GenerateResourceUriFromComponentId(string componentId)
		{
			Uri returnValue;
			try
			{
				var strUri = string.Empty;
				if (componentId != null)
				{
					// An invalid component ID throws ArgumentException, which this method catches
					// and turns into null, unlike the two-argument overload.
					ValidateComponentId(componentId);

					strUri = AuthorizationConstants.NukoProviderEndpoint;
					strUri += AuthorizationConstants.ResourceUriPrefix;
					strUri += componentId;
				}
				returnValue = new Uri(strUri);
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				returnValue = null;
			}
			return returnValue;
		}

		/// <summary>
		/// Generates URLs having a certain order for a number component ID and the
		/// subsytem. This usually results in a NUKO identifier identifier string .../developerID-subsys.
		/// </summary>
		/// <param name="principalRole">The NUKO role ID</param>
		/// <param name="componentId">The component ID</param>
		/// <returns>The result of the conversion.</returns>
		[CanBeNull]
		public static Uri GenerateResourceUriFromRole(string principalRole, string componentId)
		{
			Uri returnValue;
			try
			{
				if (string.IsNullOrWhiteSpace(principalRole))
				{
					throw new ArgumentException("Parameter missing", nameof(principalRole));
				}
				
				string strLfdNr, strCompId;
				var strUri = AuthorizationConstants.NukoProviderEndpoint;
				strUri += AuthorizationConstants.ResourceUriPrefix;

				if (principalRole.Contains("#"))
				{
					// Rolle und Komponente werden von diesem Parameter geliefert
					var arrTmp = principalRole.Split('#');

					// Exactly one '#' is allowed. An empty component before it is rejected later
					// by ValidateComponentId.
					if (arrTmp.Length != 2)
					{
						throw new ArgumentException("Parameter invalid (contains separator # but does not contain component or subsys/lfdnr).", nameof(principalRole));
					}
					if (string.IsNullOrWhiteSpace(arrTmp[1]))
					{
						throw new ArgumentException("Parameter invalid (contains separator # but does not contain subsys/lfdnr).", nameof(principalRole));
					}

					strCompId = arrTmp[0]; // developerId
					strLfdNr = arrTmp[1]; // subsys und lfd nr
				}
				else
				{
					strLfdNr = principalRole; // evtl. captured Systemnummer
					strCompId = componentId; // evtl. captured Developer-ID
				}

				ValidateComponentId(strCompId);
				strUri += strCompId;
				strUri += "/";

				// The role must contain four characters; a dash is inserted after the subsystem.
				ValidateRoleId(strLfdNr);
				// Validation runs first, so Insert at position 2 always fits. For example, "0702"
				// becomes "07-02".
				strUri += strLfdNr.Insert(2, "-");

				// Up next evaluate the address for the URL
				returnValue = new Uri(strUri);
			}
			catch (ArgumentException)
			{
				throw;
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (SEHException)
			{
				throw;
			}
			catch
			{
				return null;
			}
			return returnValue;
		}

		/// <summary>
		/// Validates the role ID.
		/// </summary>
		/// <param name="role">The role to ve validated.</param>
		/// <exception cref="ArgumentException">Thrown if the valid parameter is not valid </exception> 
		private static void ValidateRoleId([ValidatedNotNull] string role)
		{
			if (string.IsNullOrEmpty(role))
			{
				Tracer.Error(AuthorizationConstants.TraceCategory, "role-id is null");
				// Null and empty are both rejected with the same message.
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Argument {0} may not be null.", "role"));
			}
			if (role.Length != 4)
			{
				Tracer.Error(AuthorizationConstants.TraceCategory, "invalid lenght of role-id");
				Tracer.Error(AuthorizationConstants.TraceCategory, new System.Diagnostics.StackTrace().ToString());

				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "String '{0}' has to contain {1} characters.", nameof(role), 4) + " role: " + role, nameof(role));
			}
		}

		/// <summary>
		/// Validates the component ID key.
		/// </summary>
		/// <param name="componentIdKey">The parameter that should be validated</param>
		/// <exception cref="ArgumentException">Thrown if the valid parameter is not valid</exception>
		public static void ValidateComponentId([ValidatedNotNull] string componentIdKey)
		{
			if (string.IsNullOrEmpty(componentIdKey))
			{
				Tracer.Error(AuthorizationConstants.TraceCategory, NukoHelperTracingConstants.TrcErrComponentIdKeyIsNull);
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Argument {0} may not be null.", nameof(componentIdKey)));
			}
			if (componentIdKey.Length != AuthorizationConstants.ComponentIdLength)
			{
				Tracer.Error(AuthorizationConstants.TraceCategory, NukoHelperTracingConstants.TrcErrComponentIdKeyInvalid, componentIdKey, AuthorizationConstants.ComponentIdLength);
				Tracer.Error(AuthorizationConstants.TraceCategory, new System.Diagnostics.StackTrace().ToString());

				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "String '{0}' has to contain {1} characters.", nameof(componentIdKey), AuthorizationConstants.ComponentIdLength) + " ComponentId: " + componentIdKey, nameof(componentIdKey));
			}
			// "Resource" has the required eight characters and is the path segment before the
			// component, so it is refused to keep the prefix from being read as a component.
			if (componentIdKey.Equals("Resource", StringComparison.Ordinal))
			{
				Tracer.Error(AuthorizationConstants.TraceCategory, NukoHelperTracingConstants.TrcErrComponentIdKeyContainsInvalidString, componentIdKey);
				Tracer.Error(AuthorizationConstants.TraceCategory, new System.Diagnostics.StackTrace().ToString());
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, NukoHelperTracingConstants.TrcErrComponentIdKeyContainsInvalidString,componentIdKey), nameof(componentIdKey));
			}
		}
	}
}
