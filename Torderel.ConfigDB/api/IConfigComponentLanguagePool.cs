/*
 * Groups the language variants of one component. It reports its core component id and the user and
 * workstation language ids, and picks an active or compatible language id, falling back to the id
 * the caller passes. It also lists the compatible ids and the components behind them.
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
    public interface IConfigComponentLanguagePool
    {
        string LanguageCoreComponentId { get; }
        int LanguageIdUser { get; set; }
        int LanguageIdWorkstation { get; set; }
        bool IsAvailable();
        int GetLanguageIdActive(int defaultLanguageId);
        /// <summary>
        /// Takes both the desired id and a fallback id, which leaves the caller to decide what
        /// comes back when no match exists.
        /// </summary>
        int GetLanguageIdCompatible(int desiredLanguageId, int fallbackLanguageId);
        int[] GetLanguageIdsCompatible();
        IConfigComponent GetComponentCompatible(int languageId);
        IConfigComponent[] GetComponents();
    }
}
