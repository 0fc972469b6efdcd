// Stand-in for the host's user administration (the sign-in and user-rights service, NuKo) behind
// Torderel.Framework.Security.ISecurityManager. Its settings (appSettings):
//   Torderel.Framework.Security.UserAdministration.Active     "true": user administration is active (default: not active)
//   Torderel.Framework.Security.UserAdministration.UsersFile  the users and their function rights (relative: beside the
//        program): <Users><User Id="anna" Roles="W0000002#0201;..." /></Users>, a right "<component id>#<role>"
//   Torderel.Framework.Security.UserAdministration.User       the signed-in user's id (default: the system's user name)
// A user not in the file has no rights. The file is read at each request, so changed rights count at once.
// ExtendPrincipal makes the thread's principal a NukoPrincipal holding, for the component asked for, access to the
// component and the user's function rights of it at that moment (every other function of it is denied); the callers
// then ask the principal (IsInRole("<component>#<role>")). Inactive, nothing is changed and the callers skip their checks.
namespace Torderel.Stubs.SecurityManager
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Security.Principal;
    using System.Threading;
    using System.Xml.Linq;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.Security;

    [Service(typeof(ISecurityManager))]
    public class UserAdministration : ISecurityManager
    {
        public const string ActiveSetting = "Torderel.Framework.Security.UserAdministration.Active";
        public const string UsersFileSetting = "Torderel.Framework.Security.UserAdministration.UsersFile";
        public const string UserSetting = "Torderel.Framework.Security.UserAdministration.User";

        /// <summary>Key of the application (component access) entries in a NukoPrincipal.</summary>
        private const string ApplicationEntriesKey = "P";

        public int Version => 1;

        public bool IsActive => bool.TryParse(ConfigurationManager.AppSettings[ActiveSetting], out bool active) && active;

        public bool HasUsers => this.IsActive;

        public ReadOnlyCollection<IIdentity> AllUsers => new List<IIdentity>(this.IsActive ? new IIdentity[] { Identity() } : new IIdentity[0]).AsReadOnly();

        public ReadOnlyCollection<HostServiceAccessData> AllHostServiceAccessData => new List<HostServiceAccessData>().AsReadOnly();

        /// <summary>The signed-in user's principal with the rights of the components configured.</summary>
        public IPrincipal CreatePrincipal(bool successfullyInstalledArbeitsplatz, bool successfullyInstalledNuko)
        {
            var entries = new Dictionary<string, AuthorizationEntryCollection> { [ApplicationEntriesKey] = new AuthorizationEntryCollection() };
            foreach (string component in Roles().Select(role => role.Key).Distinct())
            {
                Add(entries, component);
            }

            return new NukoPrincipal(Identity(), entries, null, AuthorizationState.Denied, !this.IsActive || !successfullyInstalledNuko);
        }

        /// <summary>Adds the component's rights to the thread's principal (made one when it is none).</summary>
        public void ExtendPrincipal(string componentId, string dataVersion, string componentVersion, AuthorizationEntryScope scope)
        {
            if (!this.IsActive)
            {
                return;
            }

            var current = Thread.CurrentPrincipal as NukoPrincipal;
            Dictionary<string, AuthorizationEntryCollection> entries = current?.AuthorizationEntryDictionary ?? new Dictionary<string, AuthorizationEntryCollection>();
            // the component's rights as configured now (replacing those it had)
            entries[ApplicationEntriesKey] = new AuthorizationEntryCollection((entries.TryGetValue(ApplicationEntriesKey, out AuthorizationEntryCollection application) ? application : Enumerable.Empty<AuthorizationEntry>())
                .Where(entry => entry.ComponentId != componentId));
            Add(entries, componentId);
            Thread.CurrentPrincipal = new NukoPrincipal(current?.Identity ?? Identity(), entries, componentId, AuthorizationState.Denied, false);
        }

        public void PreCheckSecurityTargets(ref IList<INukoPrerequisite> nukoSecurityPrerequisites)
        {
            throw new NotSupportedException();
        }

        public HostServiceAccessData GetHostServiceAccessData(string consultantId)
        {
            throw new NotSupportedException();
        }

        /// <summary>Access to the component and an allowing function entry for each configured role of it.</summary>
        private static void Add(IDictionary<string, AuthorizationEntryCollection> entries, string componentId)
        {
            entries[ApplicationEntriesKey].Add(new AuthorizationEntry(AuthorizationEntryType.Application, AuthorizationState.Allowed, componentId, "0000", null));
            entries[componentId] = new AuthorizationEntryCollection(Roles()
                .Where(role => role.Key == componentId)
                .Select(role => new AuthorizationEntry(AuthorizationEntryType.Function, AuthorizationState.Allowed, componentId, role.Value, null)));
        }

        /// <summary>The signed-in user's rights as (component id, role).</summary>
        private static IEnumerable<KeyValuePair<string, string>> Roles()
        {
            string file = ConfigurationManager.AppSettings[UsersFileSetting];
            if (string.IsNullOrEmpty(file) || !File.Exists(file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)))
            {
                yield break;
            }

            string user = UserId();
            XElement entry = XDocument.Load(file).Root?.Elements("User").FirstOrDefault(element => string.Equals((string)element.Attribute("Id"), user, StringComparison.OrdinalIgnoreCase));
            foreach (string right in ((string)entry?.Attribute("Roles") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = right.Trim().Split('#');
                if (parts.Length == 2)
                {
                    yield return new KeyValuePair<string, string>(parts[0], parts[1]);
                }
            }
        }

        private static NukoIdentity Identity()
        {
            return new NukoIdentity(UserId(), null, null, null, null, NukoBuiltInRole.User);
        }

        private static string UserId()
        {
            string user = ConfigurationManager.AppSettings[UserSetting];
            return string.IsNullOrEmpty(user) ? Environment.UserName : user;
        }
    }
}
