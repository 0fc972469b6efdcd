using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    public class TorderelSecureDirectoryCreatorManagedBase
    {
        public enum DvSecurityTemplate
        {
            TorderelDaten,
            TorderelDatenInstall,
            TorderelProgramm,
            Unknown
        }

        public DirectorySecurity GetDirectorySecurity(string pathWithoutPrefix)
        {
            if (string.IsNullOrWhiteSpace(pathWithoutPrefix))
            {
                return null;
            }

            // Leading and trailing backslashes are stripped so "\torderel\" finds the "torderel"
            // key. Lookups ignore case because both dictionaries use OrdinalIgnoreCase.
            var path = pathWithoutPrefix.Trim('\\');

            DirectorySecurity ds = null;

            DvSecurityTemplate secTemplate;
            string cloneSource;
            // Explicit templates are checked before clone templates, so a path registered in both
            // gets the fixed template.
            if (m_explicitRightsTemplates.TryGetValue(path, out secTemplate))
            {
                ds = GetDirectorySecurityFromRightsTemplate(secTemplate);
            }
            else if (m_cloneRightsTemplates.TryGetValue(path, out cloneSource))
            {
                ds = CloneDirectorySecurity(cloneSource);
            }
            
            // Stays null when the path matches neither dictionary. Callers must handle a null
            // result.
            return ds;
        }

        /// <summary>
        /// Copies the rules of an existing folder into a new, unattached DirectorySecurity. Reading
        /// the source ACL throws if the folder does not exist or cannot be read.
        /// </summary>
        private static DirectorySecurity CloneDirectorySecurity(string cloneSource)
        {
            var oldDirSec = new DirectorySecurity(cloneSource, AccessControlSections.All);

            var newDirSec = new DirectorySecurity();
            // Only the protection flag is taken over. With preserveInheritance false, nothing
            // inherited is kept here, and the source rules are copied one by one below.
            newDirSec.SetAccessRuleProtection(oldDirSec.AreAccessRulesProtected, preserveInheritance: false);

            // Inherited rules are read as well. They are added to the new object as explicit
            // rules, so the copy keeps them even when it is protected.
            var accessRules = oldDirSec.GetAccessRules(includeExplicit: true,
                                                       includeInherited: true,
                                                       targetType: typeof(SecurityIdentifier));
            var i = 0;
            foreach (FileSystemAccessRule rule in accessRules)
            {
                i += 1;
                // The descriptor is still empty, so SetAccessRule on the first rule acts like an
                // add. Later rules must use AddAccessRule, because SetAccessRule replaces earlier
                // rules for the same identity and type.
                if (i == 1)
                {
                    newDirSec.SetAccessRule(rule);
                }
                else
                {
                    newDirSec.AddAccessRule(rule);
                }
            }
            
            return newDirSec;
        }

        /// <summary>
        /// Keys are paths with placeholders already expanded, relative to the drive root and
        /// without outer backslashes. Add throws on a duplicate key, including one that differs
        /// only in case.
        /// </summary>
        private readonly Dictionary<string, DvSecurityTemplate> m_explicitRightsTemplates
            = new Dictionary<string, DvSecurityTemplate>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> m_cloneRightsTemplates 
            = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Placeholders are expanded at registration time. If two entries expand to the same path,
        /// the constructor throws.
        /// </summary>
        public TorderelSecureDirectoryCreatorManagedBase()
        {
            AddExplicitRightsTemplate("torderel", DvSecurityTemplate.TorderelProgramm);
            AddExplicitRightsTemplate(@"torderel\programm", DvSecurityTemplate.TorderelProgramm);
            AddExplicitRightsTemplate(@"torderel\system", DvSecurityTemplate.TorderelProgramm);
            AddExplicitRightsTemplate(@"torderel\konfig", DvSecurityTemplate.TorderelProgramm);
            AddExplicitRightsTemplate(@"torderel\konfig\B0000000", DvSecurityTemplate.TorderelDaten);

            AddExplicitRightsTemplate(@"torderel\daten", DvSecurityTemplate.TorderelDaten);
            AddExplicitRightsTemplate(@"torderel\daten\install", DvSecurityTemplate.TorderelDatenInstall);
            AddExplicitRightsTemplate(@"torderel\log", DvSecurityTemplate.TorderelDaten);
            AddExplicitRightsTemplate(@"%MSPKDataPathBaseRelative%\torderel\daten", DvSecurityTemplate.TorderelDaten);
            AddExplicitRightsTemplate(@"%MSPKDataPathBaseRelative%\torderel\daten\install", DvSecurityTemplate.TorderelDatenInstall);
            AddExplicitRightsTemplate(@"%MSPKProgramPathBaseRelative%\torderel\konfig\B0000000", DvSecurityTemplate.TorderelDaten);

            AddCloneRightsTemplate(@"%MSPKProgramPathBaseRelative%", @"%MSPKProgramPathBaseAbsolute%");
            AddCloneRightsTemplate(@"%MSPKDataPathBaseRelative%", @"%MSPKDataPathBaseAbsolute%");
        }

        /// <summary>
        /// Example: with pickDatapath and relativePathOnly, "C:\ProgramData" gives "ProgramData".
        /// The program path "C:\Program Files (x86)" gives "Program Files (x86)". The relative form
        /// drops the first segment, which is the drive.
        /// </summary>
        public static string GetTheEnvironment(bool pickDatapath, bool relativePathOnly)
        {
            var commonAppData =
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // On a 64-bit OS the x86 program folder is used whatever the bitness of the
                // process.
                string commonAppProgram =
                    Environment.Is64BitOperatingSystem ?
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) :
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                var result = pickDatapath ? commonAppData : commonAppProgram;
                // Under Mono the program folder is empty and the data folder ("/usr/share") has no
                // drive segment: a path without a backslash is kept whole.
                if (relativePathOnly && result.Contains("\\"))
                {
                    var delimStrings = result.Split(new [] { '\\' },
                                                    StringSplitOptions.RemoveEmptyEntries);
                    var res = string.Join("\\", delimStrings, 1, delimStrings.Length - 1);
                    result = res;
                }
                return result;
        }

        void AddExplicitRightsTemplate(string templatePath, DvSecurityTemplate secTemplate)
        {
            var resultingPath = ExpandTemplatePathes(templatePath);

            m_explicitRightsTemplates.Add(resultingPath, secTemplate);
        }

        /// <summary>
        /// These static fields are set when the type initializes, before any constructor runs, so
        /// ExpandTemplatePathes always sees filled values.
        /// </summary>
        static readonly string static_commonApplicationDataTemplateRelative = GetTheEnvironment(true, true);
        static readonly string static_commonApplicationProgramTemplateRelative = GetTheEnvironment(false, true);

        static readonly string static_commonApplicationDataTemplateAbsolute = GetTheEnvironment(true, false);
        static readonly string static_commonApplicationProgramTemplateAbsolute = GetTheEnvironment(false, false);

        /// <summary>
        /// Plain, case-sensitive text replacement. Text without a known placeholder is returned
        /// unchanged.
        /// </summary>
        static string ExpandTemplatePathes(string original)
        {
            var result = original.Replace(@"%MSPKDataPathBaseRelative%", static_commonApplicationDataTemplateRelative);
            result = result.Replace(@"%MSPKProgramPathBaseRelative%", static_commonApplicationProgramTemplateRelative);
            result = result.Replace(@"%MSPKDataPathBaseAbsolute%", static_commonApplicationDataTemplateAbsolute);
            result = result.Replace(@"%MSPKProgramPathBaseAbsolute%", static_commonApplicationProgramTemplateAbsolute);
            return result;
        }

        void AddCloneRightsTemplate(string templatePath, string cloneSource)
        {
            var resultingPath = ExpandTemplatePathes(templatePath);
            var resultingCloneSource = ExpandTemplatePathes(cloneSource);

            m_cloneRightsTemplates.Add(resultingPath, resultingCloneSource);
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. Changes made by a caller affect later lookups
        /// and matching.
        /// </summary>
        public Dictionary<string, DvSecurityTemplate> GetAllExplicitRightsTemplates()
        {
            return m_explicitRightsTemplates;
        }

        /// <summary>
        /// Every call builds a new DirectorySecurity. Unknown and any other value yield null.
        /// </summary>
        public static DirectorySecurity GetDirectorySecurityFromRightsTemplate(DvSecurityTemplate template)
        {
            switch (template)
            {
                case DvSecurityTemplate.TorderelDaten:
                    return GetDirectorySecurityTemplateTorderelDaten();
                case DvSecurityTemplate.TorderelDatenInstall:
                    return GetDirectorySecurityTemplateTorderelDatenInstall();
                case DvSecurityTemplate.TorderelProgramm:
                    return GetDirectorySecurityTemplateTorderelProgramm();
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Each registered path rebuilds its template and compares it. The first equal one wins,
        /// and several paths share a template. Unknown is returned when nothing matches, including
        /// when ds is null.
        /// </summary>
        public DvSecurityTemplate GetTemplateFromDirectorySecurity(DirectorySecurity ds)
        {
            var all = GetAllExplicitRightsTemplates();
            foreach (var kvp in all)
            {
                var candidateTemplate = kvp.Value;
                var directorySecurityFromTemplate = GetDirectorySecurityFromRightsTemplate(candidateTemplate);
                if (AreEqualAccessRules(directorySecurityFromTemplate, ds))
                {
                    return candidateTemplate;
                }
            }
            return DvSecurityTemplate.Unknown;
        }

        /// <summary>
        /// Returns false when either side is null, and also when both are. The protection and
        /// canonical flags must match before any rules are compared.
        /// </summary>
        public static bool AreEqualAccessRules(DirectorySecurity ds1, DirectorySecurity ds2)
        {
            if ((ds1 == null) ^ (ds2 == null))
            {
                return false;
            }
            if (ds1 == null)
            {
                return false;
            }
            if (ds1.AreAccessRulesProtected != ds2.AreAccessRulesProtected)
            {
                return false;
            }
            if (ds1.AreAccessRulesCanonical != ds2.AreAccessRulesCanonical)
            {
                return false;
            }

            // Rules are translated to NTAccount names. A SID that cannot be mapped to an account
            // makes this throw.
            var accessRules1 = ds1.GetAccessRules(
                includeExplicit: true, includeInherited: true, targetType: typeof(NTAccount));
            var accessRules2 = ds2.GetAccessRules(
                includeExplicit: true, includeInherited: true, targetType: typeof(NTAccount));

            // After the counts match, each rule of ds1 must have an equal rule somewhere in ds2.
            if (accessRules1.Count != accessRules2.Count)
            {
                return false;
            }

            foreach (FileSystemAccessRule rule1 in accessRules1)
            {
                if (!HasAccessRule(accessRules2, rule1))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool HasAccessRule(AuthorizationRuleCollection collection, FileSystemAccessRule rule2find)
        {
            foreach (FileSystemAccessRule rule2 in collection)
            {
                if (AreEqualAccessRules(rule2, rule2find))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// All six properties must be equal. Because IsInherited is included, an inherited rule
        /// never equals an explicit rule with the same rights.
        /// </summary>
        private static bool AreEqualAccessRules(FileSystemAccessRule rule1, FileSystemAccessRule rule2)
        {
            if (!rule1.IdentityReference.Equals(rule2.IdentityReference)) { return false;}
            if (!rule1.InheritanceFlags.Equals(rule2.InheritanceFlags)) { return false;}
            if (!rule1.IsInherited.Equals(rule2.IsInherited)) { return false;}
            if (!rule1.PropagationFlags.Equals(rule2.PropagationFlags)) { return false;}
            if (!rule1.AccessControlType.Equals(rule2.AccessControlType)) { return false;}
            if (!rule1.FileSystemRights.Equals(rule2.FileSystemRights)) {   return false;} 

            return true;
        }

        /// <summary>
        /// ReadWriteFile is ReadExecute without ExecuteFile. ReadOnly holds no write, append or
        /// delete bits.
        /// </summary>
        static class DvAccessMasks
        {
            public const FileSystemRights FullAccess = FileSystemRights.FullControl;

            public const FileSystemRights ReadExecute =   FileSystemRights.ReadData |
                                                          FileSystemRights.WriteData |
                                                          FileSystemRights.AppendData | 
                                                          FileSystemRights.ReadExtendedAttributes |
                                                          FileSystemRights.WriteExtendedAttributes |
                                                          FileSystemRights.ExecuteFile |
                                                          FileSystemRights.ReadAttributes | 
                                                          FileSystemRights.WriteAttributes |
                                                          FileSystemRights.Delete |
                                                          FileSystemRights.ReadPermissions |
                                                          FileSystemRights.Synchronize;

            public const FileSystemRights ReadWriteFile = FileSystemRights.ReadData |
                                                          FileSystemRights.WriteData |
                                                          FileSystemRights.AppendData |
                                                          FileSystemRights.ReadExtendedAttributes |
                                                          FileSystemRights.WriteExtendedAttributes |
                                                          FileSystemRights.ReadAttributes |
                                                          FileSystemRights.WriteAttributes |
                                                          FileSystemRights.Delete |
                                                          FileSystemRights.ReadPermissions |
                                                          FileSystemRights.Synchronize;

            public const FileSystemRights ReadOnly =      FileSystemRights.ReadData |
                                                          FileSystemRights.ReadExtendedAttributes |
                                                          FileSystemRights.ExecuteFile |
                                                          FileSystemRights.ReadAttributes |
                                                          FileSystemRights.ReadPermissions |
                                                          FileSystemRights.Synchronize;
        }

        /// <summary>
        /// Users get two rules. Folders receive ReadExecute. Files receive ReadWriteFile through an
        /// inherit-only rule that does not apply to this folder itself.
        /// </summary>
        private static DirectorySecurity GetDirectorySecurityTemplateTorderelDaten()
        {
            var dirSecTemplate = new DirectorySecurity();

            // Administratoren (vererben auf Container, Objekte: Vollzugriff)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinAdministratorsSid, 
                                    DvAccessMasks.FullAccess, containerInherit: true, objectInherit: true, inheritOnly: false);

            // System (vererben auf Container, Objekte: Vollzugriff)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.LocalSystemSid,
                                    DvAccessMasks.FullAccess, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Users (vererben auf Container: 
            //        Lesen, Ausführen, Schreiben, Löschen)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinUsersSid,
                                    DvAccessMasks.ReadExecute, containerInherit: true, objectInherit: false, inheritOnly: false);

            // Users (vererben, nur auf Objekte: Lesen, Schreiben, Löschen)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinUsersSid,
                                    DvAccessMasks.ReadWriteFile, containerInherit: false, objectInherit: true, inheritOnly: true);

            // Backup Operators (vererben auf Container, Objekte: Lesen, Ausführen)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinBackupOperatorsSid,
                                    DvAccessMasks.ReadOnly, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Kein Vererben von der übergeordneten Datenablage (Blockieren)
            dirSecTemplate.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);

            return dirSecTemplate;
        }

        /// <summary>
        /// Same as the data template, except that Users get only ReadOnly on folders and files.
        /// This makes the install folder read-only for them.
        /// </summary>
        private static DirectorySecurity GetDirectorySecurityTemplateTorderelDatenInstall()
        {
            var dirSecTemplate = new DirectorySecurity();

            // Administratoren
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinAdministratorsSid,
                                    DvAccessMasks.FullAccess, containerInherit: true, objectInherit: true, inheritOnly: false);

            // System
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.LocalSystemSid,
                                    DvAccessMasks.FullAccess, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Users
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinUsersSid,
                                    DvAccessMasks.ReadOnly, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Backup Operators
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinBackupOperatorsSid,
                                    DvAccessMasks.ReadOnly, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Kein Vererben von der übergeordneten Datenablage (Blockieren)
            dirSecTemplate.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);

            return dirSecTemplate;
        }

        /// <summary>
        /// Users get read-only rights on folders and files. No Backup Operators rule is added.
        /// </summary>
        private static DirectorySecurity GetDirectorySecurityTemplateTorderelProgramm()
        {
            var dirSecTemplate = new DirectorySecurity();

            // Administratoren (vererben auf Container, Objekte: Vollzugriff)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinAdministratorsSid, 
                                    DvAccessMasks.FullAccess, containerInherit: true, objectInherit: true, inheritOnly: false);

            // System (vererben auf Container, Objekte: Vollzugriff)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.LocalSystemSid,
                                    DvAccessMasks.FullAccess, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Users (vererben auf Container, Objekte: 
            //        Lesen, Ausführen)
            AddFileSystemAccessRule(dirSecTemplate, WellKnownSidType.BuiltinUsersSid,
                                    DvAccessMasks.ReadOnly, containerInherit: true, objectInherit: true, inheritOnly: false);

            // Kein Vererben von der übergeordneten Datenablage (Blockieren)
            dirSecTemplate.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);

            return dirSecTemplate;
        }

        /// <summary>
        /// Flags build up from None. Example: containerInherit and objectInherit give
        /// ContainerInherit|ObjectInherit. Builtin and local system SIDs need no domain SID, so
        /// null is passed.
        /// </summary>
        private static void AddFileSystemAccessRule(DirectorySecurity ds, WellKnownSidType sidType, 
                                                    FileSystemRights rights, bool containerInherit, bool objectInherit, bool inheritOnly)
        {
            var inheritFlags = InheritanceFlags.None;
            inheritFlags |= containerInherit ? InheritanceFlags.ContainerInherit : 0;
            inheritFlags |= objectInherit ? InheritanceFlags.ObjectInherit : 0;

            var propagFlags = inheritOnly ? PropagationFlags.InheritOnly : PropagationFlags.None;

            var idr = new SecurityIdentifier(sidType, null);
            var adminrule = new FileSystemAccessRule(idr, rights, inheritFlags, propagFlags, AccessControlType.Allow);
            // AddAccessRule can merge this rule into an existing allow rule for the same SID with
            // the same flags. Rules whose flags differ stay separate.
            ds.AddAccessRule(adminrule);
        }

        
    }

    /// <summary>
    /// The context is cast with "as". A context of the wrong type reaches ConfigKey as null instead
    /// of failing here.
    /// </summary>
    class ConfigKeyFactory : IConfigKeyFactory
    {
        public IConfigKey CreateConfigKeyInRegistry(object context, Torderel.ConfigDB.Registry.RegistrySection regSection)
        {
            return new ConfigKey(context, regSection);
        }


        public IConfigKey CreateConfigKeyRootKey(object context, string machineName, ConfigKeyLocation location)
        {
            return new ConfigKey(context as ConfigDBBase, machineName, location);
        }

        public IConfigKey CreateConfigKeyAppSectionRootKey(object context, ConfigKeyLocation location, ConfigKeySection section)
        {
            return new ConfigKey(context as ConfigDBBase, location, section);
        }

        public IConfigKey CreateConfigKeyComponentAppSectionRootKey(object context, string machineName, ConfigKeyLocation location, ConfigKeySection section)
        {
            return new ConfigKey(context as ConfigProduct, machineName, location, section);
        }
    }

    class NetworkInformation : INetworkInformation //Business logic wrapper of my part of the .net framework that you want to unit test.
    {
        /// <summary>
        /// True only on a Success reply. An unresolvable host makes Ping.Send throw a PingException
        /// rather than return false.
        /// </summary>
        public virtual bool PingCheck(string hostNameOrAddress)
        {
            using (var ping = new System.Net.NetworkInformation.Ping())
            {
                System.Net.NetworkInformation.PingReply reply1 = ping.Send(hostNameOrAddress);
                if ((reply1 != null) && (reply1.Status == System.Net.NetworkInformation.IPStatus.Success))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
