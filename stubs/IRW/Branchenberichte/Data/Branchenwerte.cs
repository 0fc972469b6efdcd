// Stand-in for the accounting product's (IRW) industry report component (R0000397), its plug-in assembly
// Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Data that the KPI cockpit loads from the component's program
// folder: the client's e-balance data and the industry values of its industry, read from the client's IRW data folder
// (the company analysis' appSetting Torderel.Raltevan.Unternehmensanalyse.IrwDataPath; layout of stubs/IRW):
//   Ebilanz.xml          the client's e-balance master data (Branchenschluessel: the WZ key of its industry)
//   Branchenwerte.xml    industry values (Branchenschluessel, Bezeichnung, Jahr, Kennzahl, Wert; invariant number)
namespace Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Data
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Torderel.Framework.PlugInModel;
    using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
    using Torderel.Raltevan.SystemComponents.Cockpit.Interface;

    /// <summary>The client's e-balance data.</summary>
    [Service(typeof(IEbilanzDataService))]
    public class EbilanzDataService : IEbilanzDataService
    {
        /// <summary>The WZ key of the client's industry; null without e-balance data.</summary>
        public string Branchenschluessel()
        {
            DataTable ebilanz = IrwDaten.Read("Ebilanz.xml");
            return ebilanz?.Rows.Count > 0 ? ebilanz.Rows[0]["Branchenschluessel"] as string : null;
        }
    }

    internal static class IrwDaten
    {
        /// <summary>The table of a file of the client's IRW data folder; null where there is none.</summary>
        internal static DataTable Read(string file)
        {
            string folder = ConfigurationManager.AppSettings["Torderel.Raltevan.Unternehmensanalyse.IrwDataPath"];
            string path = string.IsNullOrEmpty(folder) ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, file);
            if (path == null || !File.Exists(path))
            {
                return null;
            }

            var data = new DataSet();
            data.ReadXml(path, XmlReadMode.ReadSchema);
            return data.Tables.Count > 0 ? data.Tables[0] : null;
        }
    }

    /// <summary>
    /// The industry values of the client's industry (its e-balance data's WZ key) for the cockpit's fiscal years: each
    /// year gets the values of the calendar year its end falls in. EbilanzResult tells the outcome (an <see cref="EbilanzErgebnis"/>).
    /// </summary>
    [Service(typeof(IIrwBranchenwerteService))]
    public class IrwBranchenwerteService : IIrwBranchenwerteService
    {
        public IEbilanzDataService EbilanzDataService { get; set; }

        public EbilanzErgebnis EbilanzResult { get; set; }

        /// <summary>
        /// true when values were found for a year; else EbilanzResult's code says why: no industry values at all
        /// (InitCppttFailed), none for the client's industry or no industry (NoBranchCheckFound), none for the years (WrongFiscalYear).
        /// </summary>
        public bool ReadDatas(ICompleteCockPitData completeCockPitData)
        {
            var result = new EbilanzErgebnis { ErrorCode = EbiErrorCode.InitCppttFailed };
            EbilanzResult = result;
            DataTable values = IrwDaten.Read("Branchenwerte.xml");
            if (values == null || completeCockPitData?.CockpitDataSources == null)
            {
                return false;
            }

            string branche = (EbilanzDataService as EbilanzDataService)?.Branchenschluessel();
            DataRow[] rows = values.Rows.Cast<DataRow>().Where(row => !string.IsNullOrEmpty(branche) && row["Branchenschluessel"] as string == branche).ToArray();
            if (rows.Length == 0)
            {
                result.ErrorCode = EbiErrorCode.NoBranchCheckFound;
                return false;
            }

            result.BranchenBezeichnung = rows[0]["Bezeichnung"] as string;
            foreach (CockpitWJData year in completeCockPitData.CockpitDataSources.DictOfWJData.Values)
            {
                year.Branchenwerte.Clear();
                foreach (DataRow row in rows.Where(row => row["Jahr"] as string == (year.DateTo / 10000).ToString(CultureInfo.InvariantCulture)))
                {
                    year.Branchenwerte[(string)row["Kennzahl"]] = decimal.Parse((string)row["Wert"], CultureInfo.InvariantCulture);
                }
            }

            bool found = completeCockPitData.CockpitDataSources.DictOfWJData.Values.Any(year => year.Branchenwerte.Count > 0);
            result.ErrorCode = found ? EbiErrorCode.Success : EbiErrorCode.WrongFiscalYear;
            return found;
        }
    }
}
