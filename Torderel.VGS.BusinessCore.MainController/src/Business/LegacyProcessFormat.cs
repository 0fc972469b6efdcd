/*
 * Turns one process into a single-line XML string. The string has a root element holding one VL
 * element whose attributes carry the process header. That element has one VP child per activity,
 * taken in the order of ActivitiesBase. ToVorlage walks the activities, while AddField and
 * ToArbeitshilfe build the child elements; none of them keeps any state between calls.
 */
namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    using Torderel.VGS.Data;

    /// <summary>
    /// Writes a process in the legacy export form (a Vorlage holding one VL with its VP points and
    /// their VF fields), the form the .cxm export puts into the archive and ProcessImporter reads:
    /// VF type 1 name, 2 detail, 3 number, 5 check flag, 11 benefit; the calling functions as
    /// arbeitshilfen (the importer numbers them again from 1, so each is written with position 0);
    /// the header point has level and rank -1.
    /// </summary>
    internal static class LegacyProcessFormat
    {
        public static string ToVorlage(IProcess process)
        {
            // A null string is written as an empty attribute, because XAttribute does not accept a
            // null value. Both dates use the invariant sortable pattern, so the output does not
            // depend on the current culture.
            var vl = new XElement(
                "VL",
                new XAttribute("Guid", process.UniqueID ?? string.Empty),
                new XAttribute("VlID", process.ProcessID),
                new XAttribute("VlName", process.ProcessName ?? string.Empty),
                new XAttribute("VlStatus", process.Status),
                new XAttribute("VlDatum", process.AnlageDatum.ToString("s", CultureInfo.InvariantCulture)),
                new XAttribute("VlAenderungDat", process.AenderungDatum.ToString("s", CultureInfo.InvariantCulture)),
                new XAttribute("VlAnlageMiNukoNr", process.AnlageMitarbeiterNummer),
                new XAttribute("VlAnlageMiNukoName", process.AnlageMitarbeiterName ?? string.Empty),
                new XAttribute("VlAenderungMiNukoNr", process.AenderungMitarbeiterNummer),
                new XAttribute("VlAenderungMiNukoName", process.AenderungMitarbeiterName ?? string.Empty));

            // The rank counts only non-header activities, because the post-increment runs only in
            // the non-header branch. For example, header, A, B give -1, 0, 1.
            short rank = 0;
            foreach (var activity in process.ActivitiesBase)
            {
                var isHeader = activity.ActivityType == ActivityType.ProcessInformation;
                var vp = new XElement(
                    "VP",
                    new XAttribute("VpUniqueID", activity.ActivityUniqueID ?? string.Empty),
                    new XAttribute("VpEbene", isHeader ? -1 : activity.ActivityEbene),
                    new XAttribute("VpRangfolge", isHeader ? -1 : rank++));

                // When an activity has no qualification, all three qualification attributes are
                // left out rather than written empty.
                if (activity.Qualification != null)
                {
                    vp.Add(
                        new XAttribute("VpFuKuerzel", activity.Qualification.QualificationShortName ?? string.Empty),
                        new XAttribute("VpFuBezeichnung", activity.Qualification.QualificationName ?? string.Empty),
                        new XAttribute("VpFuBeschreibung", activity.Qualification.QualificationDescription ?? string.Empty));
                }

                // A null value writes no VF element at all, but an empty string is still written
                // as an empty field.
                AddField(vp, 1, activity.ActivityName);
                AddField(vp, 2, activity.ActivityDetail);
                AddField(vp, 3, activity.ActivityNr);
                // The check flag is a number, so type 5 is always present.
                AddField(vp, 5, activity.ActivityCheckKZ.ToString(CultureInfo.InvariantCulture));
                AddField(vp, 11, activity.ActivityZielNutzen);
                // The arbeitshilfen element appears only when there is at least one calling
                // function. The functions are written in Position order even though each one
                // carries position 0.
                if (activity.CallingFunctions.Count > 0)
                {
                    vp.Add(new XElement("arbeitshilfen", activity.CallingFunctions.OrderBy(f => f.Position).Select(ToArbeitshilfe)));
                }

                vl.Add(vp);
            }

            // DisableFormatting leaves out indentation and line breaks, so the whole export is one
            // line.
            return new XElement("Vorlage", vl).ToString(SaveOptions.DisableFormatting);
        }

        private static XElement ToArbeitshilfe(ICallingFunction function)
        {
            // A null key, label or description becomes empty text. Each parameter becomes a
            // callingparameter element with key and value children, in the order of the Parameters
            // collection.
            return new XElement(
                "arbeitshilfe",
                new XElement("functionkey", function.FunctionKey ?? string.Empty),
                new XElement("bezeichnung", function.Bezeichnung ?? string.Empty),
                new XElement("beschreibung", function.Beschreibung ?? string.Empty),
                new XElement("position", 0),
                new XElement("defaultkz", function.DefaultKZ),
                new XElement(
                    "funktionsparameter",
                    function.Parameters.Select(p => new XElement("callingparameter", new XElement("key", p.Key ?? string.Empty), new XElement("value", p.Value ?? string.Empty)))));
        }

        private static void AddField(XElement vp, int type, string value)
        {
            if (value != null)
            {
                vp.Add(new XElement("VF", new XAttribute("VfFtID", type), new XAttribute("VfFeldwert", value)));
            }
        }
    }
}
