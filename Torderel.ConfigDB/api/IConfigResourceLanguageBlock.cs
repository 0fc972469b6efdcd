/*
 * Holds localized texts for one extended component id and language, kept in two groups. Well-known
 * resource texts are keyed by resource id and extra parameters. App section texts are keyed by
 * section, extra parameters, key path and entry name. Each group can be read, listed, added to and
 * cleared on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigResourceLanguageBlock
    {
        /// <summary>
        /// moreParameters is part of the lookup key, so the same resource id can hold different
        /// texts.
        /// </summary>
        string GetWellKnownResourceLocalizedText( WellKnownResourceId wellKnownResourceId, string moreParameters);
        IConfigWellKnownResourceField[] GetWellKnownResourceFields();
        void AddWellKnownResourceLocalizedText( WellKnownResourceId wellKnownResourceId, string moreParameters, string localizedText);
        /// <summary>
        /// Clears only the well-known resource group; app section texts are cleared with
        /// ClearAppSectionLocalizedText.
        /// </summary>
        void ClearWellKnownResourceLocalizedText();
        string GetAppSectionLocalizedText( ConfigKeySection section, string moreParameters, string keyPath, string entryName);
        IConfigAppSectionField[] GetAppSectionFields();
        void AddAppSectionLocalizedText( ConfigKeySection section, string moreParameters, string keyPath, string entryName, string localizedText);
        void ClearAppSectionLocalizedText();
    }
}
