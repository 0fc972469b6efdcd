using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 03.05.2019
    /// Tabellen-spezifischer AccessProvider für IDataAccessVatRefundApplication,
    /// der Datenzugriff für die Tabelle VATRefundApplication bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_VATRefundApplication", DisplayName = "VATRefundApplication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessVatRefundApplication : DataAccessBase, IDataAccessVatRefundApplication
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessVatRefundApplication(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessVatRefundApplication(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetVATRefundApplicationList()
        {
            return this.DataAdapter.GetList("VATRefundApplication", this._myProvider.UVsaVatRefundApplicationSelect);
        }

        /// <summary>
        /// Liste der VATRefundApplication ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplication> GetMappedVATRefundApplicationList()
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplication>("VATRefundApplication", this._myProvider.UVsaVatRefundApplicationSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen IdVATRefundApplication
        /// </summary>
        [DataAccessMethod]
        public IVATRefundApplication GetVATRefundApplication(int IdVATRefundApplication)
        {
            return this.DataAdapter.GetMappedObject<VATRefundApplication>("VATRefundApplication", this._myProvider.UVsaVatRefundApplicationSelect,
                                                         IdVATRefundApplication);
        }

        public DataSet DSGetVATRefundApplication(int IdVATRefundApplication)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaVatRefundApplicationSelect,
                                               IdVATRefundApplication);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetVATRefundApplication(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVatRefundApplicationInsert,
                                          this._myProvider.UVsaVatRefundApplicationUpdate,
                                          this._myProvider.UVsaVatRefundApplicationDelete);
        }

        [DataAccessMethod]
        public void SetVATRefundApplication(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVatRefundApplicationInsert,
                                          this._myProvider.UVsaVatRefundApplicationUpdate,
                                          this._myProvider.UVsaVatRefundApplicationDelete);
        }
        public IMappedDataObjectList<IVATRefundApplication> GetAntraegeListByPaketId(int paketId)
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplication>("VATRefundApplication", this._myProvider.GetAntraegeListByPaketId, paketId);

        }

        public IMappedDataObjectList<IVATRefundApplication> GetAntraegeListByOB(int antragId)
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplication>("VATRefundApplication", this._myProvider.GetAntragListByOB, antragId);
        }

        public IMappedDataObjectList<IVATRefundApplication> GetAntraegeFilter(string bedingung) 
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplication>("VATRefundApplication", this._myProvider.GetAntraegeFilter, bedingung);
        }
    }
}
