/*
 * Maps the keys of the VVpro screens' actions and filters to their German display texts and
 * registers them with a presentation manager. Register walks the static table on each call. It
 * creates a presentation only for keys the manager does not yet resolve in the given work item.
 * Calling it again, or after another module has registered the same key, therefore leaves existing
 * texts as they are.
 */
using System.Collections.Generic;
using Torderel.Framework.PresentationModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The presentations (menu and filter texts) of the VVpro screens' actions, registered in the
    /// main work item so that the context menus and filters find their texts.
    /// </summary>
    public static class VVproPresentations
    {
        /// <summary>
        /// Keys use the default case-sensitive comparer. Because a collection initializer calls
        /// Add, a duplicate key here would make type initialization throw. Register reads this
        /// table at call time, so entries added to it before the call are registered as well.
        /// </summary>
        public static readonly IDictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "Torderel.EUVV.Filter.Antraege.Alle", "Alle Anträge" },
            { "Torderel.EUVV.Filter.Antraege.Uebermittelt", "Übermittelte Anträge" },
            { "Torderel.EUVV.Filter.Antraege.nichtUebermittelt", "Nicht übermittelte Anträge" },
            { "Torderel.EUVV.Filter.Antragspakete.Alle", "Alle Antragspakete" },
            { "Torderel.EUVV.Filter.Antragspakete.Uebermittelt", "Übermittelte Antragspakete" },
            { "Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt", "Nicht übermittelte Antragspakete" },
            { "Torderel.EUVV.Filter.Belege.Alle", "Alle Belege" },
            { "Torderel.EUVV.Filter.Belege.Uebermittelt", "Übermittelte Belege" },
            { "Torderel.EUVV.Filter.Belege.nichtUebermittelt", "Nicht übermittelte Belege" },
            { "Torderel.EUVV.Filter.Protokoll.Alle", "Alle Protokolle" },
            { "Torderel.EUVV.Filter.Protokoll.Abgerufen", "Abgerufene Protokolle" },
            { "Torderel.EUVV.Filter.Protokoll.NichtAbgerufen", "Nicht abgerufene Protokolle" },
            { "Torderel.Framework.Windows.Controls.GridSettings", "Spalteneinstellungen..." },
            { "VVpro.Antrag.Open", "Antrag öffnen" },
            { "VVpro.Antrag.New", "Neuer Antrag" },
            { "VVpro.Antrag.CreateKorrektur", "Korrekturantrag erstellen" },
            { "VVpro.Antrag.Duplizieren", "Antrag duplizieren" },
            { "VVpro.Antrag.Delete.MitBelege", "Antrag mit Belegen löschen" },
            { "VVpro.Antrag.Delete.OhneBelege", "Antrag ohne Belege löschen" },
            { "VVpro.Antrag.BelegVerknuepufung.Delete", "Belegverknüpfung entfernen" },
            { "VVpro.Antragspaket.Open", "Antragspaket öffnen" },
            { "VVpro.Antragspaket.Neu", "Neues Antragspaket" },
            { "VVpro.Antragspaket.Duplizieren", "Antragspaket duplizieren" },
            { "VVpro.Antragspaket.Delete", "Antragspaket löschen" },
            { "VVpro.Paket.AntragVerknuepfung.Delete", "Antragsverknüpfung entfernen" },
            { "VVpro.Beleg.Open", "Beleg öffnen" },
            { "VVpro.Beleg.New", "Neuer Beleg" },
            { "VVpro.Beleg.Copy", "Beleg kopieren" },
            { "VVpro.Beleg.Delete", "Beleg löschen" },
            { "VVpro.Bankkonto.Delete", "Bankkonto löschen" },
            { "VVpro.Lieferant.Remove", "Lieferant entfernen" },
            { "VVpro.Zustellvertreter.Delete", "Zustellvertreter löschen" },
            { "VVpro.Unternehmensaktivitaet.Delete", "Unternehmensaktivität entfernen" },
            { "VVpro.CopyPopupMenu", "Kopieren" },
            { "Torderel.Ixrenex.VVpro.CopyAll", "Alle Einträge kopieren" },
            { "VVpro.CopySelection", "Markierte Einträge kopieren" },
        };

        /// <summary>Registers the presentations not yet known in the work item.</summary>
        public static void Register(IPresentationManager presentationManager, UIWorkItem workItem)
        {
            foreach (var text in Texts)
            {
                // A presentation the work item already resolves keeps its current text. Only
                // missing keys are created, which makes repeated registration harmless.
                if (presentationManager.GetPresentation(text.Key, workItem) == null)
                {
                    // The manager is asked for a VVproPresentation. The type check below still
                    // covers a manager that returns some other presentation type; in that case
                    // only the text is set.
                    var presentation = presentationManager.AddNewPresentation(text.Key, typeof(VVproPresentation), workItem);
                    // The key is stored on the presentation only when it is this program's own
                    // presentation type.
                    if (presentation is VVproPresentation own)
                    {
                        own.Key = text.Key;
                    }

                    // The text is the table value, e.g. key VVpro.Beleg.Delete gets "Beleg
                    // löschen".
                    presentation.Text = text.Value;
                }
            }
        }
    }
}
