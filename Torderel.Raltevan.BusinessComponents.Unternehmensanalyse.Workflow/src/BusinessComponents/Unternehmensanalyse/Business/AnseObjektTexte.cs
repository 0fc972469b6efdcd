using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The names the user gives the analysis' objects of a kind (turnover, material, personnel, other), one a line,
    /// kept in the case store's settings under "Torderel.Raltevan.Anse.Objekte.Settings.&lt;kind&gt;".
    /// </summary>
    internal static class AnseObjektTexte
    {
        public const string SettingsKey = "Torderel.Raltevan.Anse.Objekte.Settings";

        public static IList<string> Read(string kind)
        {
            string value = AnseCaseStore.Read().Tables["Einstellungen"].Rows.Find(SettingsKey + "." + kind)?["Wert"] as string;
            return (value ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>Keeps the names (blank lines and surrounding blanks dropped).</summary>
        public static void Write(string kind, IEnumerable<string> names)
        {
            string value = string.Join("\n", names.Select(name => name.Trim()).Where(name => name.Length > 0));
            AnseCaseStore.Change(store =>
            {
                DataTable settings = store.Tables["Einstellungen"];
                DataRow row = settings.Rows.Find(SettingsKey + "." + kind) ?? settings.Rows.Add(SettingsKey + "." + kind, string.Empty);
                row["Wert"] = value;
                return 0;
            });
        }
    }
}
