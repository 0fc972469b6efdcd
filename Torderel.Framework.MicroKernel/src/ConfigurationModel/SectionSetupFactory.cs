namespace Torderel.Framework.ConfigurationModel {
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;


    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// Manages the <see cref="SectionSetup"/> instances and provides a factory for section setups.
    /// </summary>
    internal static class SectionSetupFactory {
        /// <summary>
        /// Recognizes the template generation of SectionSetup with @ char as prefix.
        /// </summary>
        public static readonly string TemplatePrefix = "@";
        /// <summary>
        /// Creates a SectionSetup with the name passed as argument from an existing SectionSetup found as template in the configManager cache with the 'key-prefix' passed.
        /// The factory can create SectionSetup instances only from partially match template setups found in cache.
        /// Templates must have specific section template key prefix i.e. @
        /// </summary>
        /// <param name="sectionName">The name of the section to create the serup instance</param>
        /// <param name="setups2Search">The setups 2 search.</param>
        /// <returns>The created setup, or <c>null</c> if no template matches.</returns>
        public static ISectionSetup Create(string sectionName, ICollection<ISectionSetup> setups2Search) {
            // Traced before searching, so a failed lookup still leaves a record of the requested
            // name.
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Searching for a section template for section '{0}'", sectionName);
            SectionSetup result = null;
            // Templates are tried in the collection's enumeration order. The break below means the
            // first matching template wins, even when later ones also match.
            foreach (ISectionSetup setup in setups2Search) {
                // Ordinal comparison means only a literal leading "@" marks a template, whatever
                // the current culture.
                if (setup.Key.StartsWith(SectionSetupFactory.TemplatePrefix, StringComparison.Ordinal)) {
                    // The rest of the key after the prefix is the regular expression. For example,
                    // key "@^Log.*" gives the pattern "^Log.*", which matches "LogWriter".
                    // Regex.IsMatch is unanchored, so a pattern "Log" also matches "AuditLog". An
                    // invalid pattern throws ArgumentException.
                    string regExKey =  setup.Key.Substring(1);
                    if (Regex.IsMatch(sectionName, regExKey)) {
                        Tracer.Write(Level.Information, Namespace.TraceCategory, "Creating section setup for section '{0}' basing on template '{1}'", sectionName, regExKey);
                        // The new setup takes the requested section name as its key and copies the
                        // template's version and both refs.
                        result = new SectionSetup(sectionName, setup.Version, setup.SectionHandlerRef, setup.StorageProviderRef);
                        if (setup.CustomParameters.Count > 0) {
                            //there are alse custom parameters
                            foreach (KeyValuePair<string, object> param in setup.CustomParameters) {
                                result.AsSectionSetup.CustomParameters.Add(param);
                            }
                        }
                        break;
                    }
                }
            }
            // Returns null when nothing matches, including when the collection is empty or holds
            // no "@" keys.
            return result;
        }
       /// <summary>
       /// Checks if a SectionSetup with the name passed as argument can be created from an existing SectionSetup found as template in the configManager cache.
       /// </summary>
       /// <param name="sectionName">Name of the section.</param>
       /// <param name="setups2Search">The setups2 search.</param>
       /// <returns><c>true</c> if it can create; otherwise, <c>false</c>.</returns>
        public static Boolean CanCreate(string sectionName, ICollection<ISectionSetup> setups2Search) {
            // Uses the same prefix and pattern test as Create. Both must change together so that
            // true here means Create finds a template.
            foreach (ISectionSetup setup in setups2Search) {
                if (setup.Key.StartsWith(SectionSetupFactory.TemplatePrefix, StringComparison.Ordinal)) {
                    string regExKey = setup.Key.Substring(1);
                    if (Regex.IsMatch(sectionName, regExKey)) {
                        return true;
                    }
                }
            }
            return false;

        }

    }
}
