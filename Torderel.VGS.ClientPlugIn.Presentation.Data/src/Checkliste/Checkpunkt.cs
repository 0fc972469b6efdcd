using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Data
{
    /// <summary>
    /// One point (activity) of a checklist.
    /// </summary>
    public class Checkpunkt
    {
        private Arbeitshilfen arbeitshilfen;

        public Checkpunkt(Checkliste checkliste, IActivityBase activityBase)
        {
            Checkliste = checkliste;
            ActivityBase = activityBase;
        }

        public Checkliste Checkliste { get; }

        public IActivityBase ActivityBase { get; }

        private IActivityInstance ActivityInstance => ActivityBase as IActivityInstance;

        /// <summary>The header point (process or checklist information) of a checklist.</summary>
        public bool IsKopfpunkt => ActivityBase.ActivityType == (short)ActivityTypeEnum.Header;

        public bool IsCheckable => ActivityBase.ActivityCheckKZ != 0;

        public bool IsChecklisteInstanz => Checkliste != null && Checkliste.IsInstanz;

        public bool IsIndividuell => ActivityInstance?.IsIndividuell ?? false;

        /// <summary>The status code of an instance point; 0 (open) for templates.</summary>
        public short Status => ActivityInstance?.ActivityStatus ?? 0;

        public string Nummer => ActivityBase.ActivityNr;

        public string Bezeichnung => ActivityBase.ActivityName;

        public short Ebene => ActivityBase.ActivityEbene;

        public Qualifikation Qualifikation => new Qualifikation(ActivityBase.Qualification);

        public string Anmerkungen => ActivityInstance?.ActivityAnmerkung;

        public string Detailinfo => ActivityBase.ActivityDetail;

        public string ZielNutzen => ActivityBase.ActivityZielNutzen;

        public Arbeitshilfen Arbeitshilfen => arbeitshilfen ?? (arbeitshilfen = new Arbeitshilfen(this));

        /// <summary>History of the point, newest first.</summary>
        private IList<Historieneintrag> Historie =>
            (ActivityInstance?.HistoryInfo ?? new List<IHistoryInfo>())
                .OrderByDescending(h => h.HistoryDate)
                .Select(h => new Historieneintrag(h))
                .ToList();

        public Historieneintrag HistorieLast => Historie.FirstOrDefault();

        public IList<Historieneintrag> HistorieWithoutLast => Historie.Skip(1).ToList();
    }

    /// <summary>
    /// The client specific remark of an instance, shown as a header point of its own.
    /// </summary>
    public class CheckpunktMandantenbesonderheit : Checkpunkt
    {
        public CheckpunktMandantenbesonderheit(Checkliste checkliste, IActivityBase activityBase) : base(checkliste, activityBase)
        {
        }

        public string Mandantenbesonderheit => (ActivityBase as IActivityInstance)?.ActivityMandantBesonderheit;
    }

    /// <summary>The qualification of a point.</summary>
    public class Qualifikation
    {
        public Qualifikation(IQualification qualification)
        {
            Qualification = qualification;
        }

        public IQualification Qualification { get; }

        public string Kuerzel => Qualification?.QualificationShortName;
    }

    /// <summary>
    /// One history entry of a point: the status it was set to (stored as its number) and who set it when.
    /// </summary>
    public class Historieneintrag
    {
        public Historieneintrag(IHistoryInfo historyInfo)
        {
            HistoryInfo = historyInfo;
        }

        public IHistoryInfo HistoryInfo { get; }

        public short Status => short.TryParse(HistoryInfo.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out short status) ? status : (short)0;

        public string Eintrag => HistoryInfo.HistoryDate.ToString("dd.MM.yyyy HH:mm", CultureInfo.GetCultureInfo("de-DE")) + " " + HistoryInfo.EmployeeName;
    }
}
