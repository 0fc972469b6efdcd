using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 29.07.2019
    /// Tabellen-spezifischer AccessProvider für IDataAccessVatRefundApplicationPackage,
    /// der Datenzugriff für die Tabelle VATRefundApplicationPackage bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_VATRefundApplicationPackage", DisplayName = "VATRefundApplicationPackage")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessVatRefundApplicationPackage : DataAccessBase, IDataAccessVatRefundApplicationPackage
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessVatRefundApplicationPackage(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessVatRefundApplicationPackage(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetVATRefundApplicationPackageList()
        {
            return this.DataAdapter.GetList("VATRefundApplicationPackage", this._myProvider.UVsaVatRefundApplicationPackageSelect);
        }

        /// <summary>
        /// Liste der VatRefundApplicationPackage ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage> GetMappedVATRefundApplicationPackageList()
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplicationPackage>("VATRefundApplicationPackage", this._myProvider.UVsaVatRefundApplicationPackageSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen IdVATRefundApplicationPackage
        /// </summary>
        [DataAccessMethod]
        public IVATRefundApplicationPackage GetVATRefundApplicationPackage(int IdVATRefundApplicationPackage)
        {
            return this.DataAdapter.GetMappedObject<VATRefundApplicationPackage>("VATRefundApplicationPackage", this._myProvider.UVsaVatRefundApplicationPackageSelect,
                                                         IdVATRefundApplicationPackage);
        }

        public DataSet DSGetVATRefundApplicationPackage(int IdVATRefundApplicationPackage)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaVatRefundApplicationPackageSelect,
                                               IdVATRefundApplicationPackage);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetVATRefundApplicationPackage(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVatRefundApplicationPackageInsert,
                                          this._myProvider.UVsaVatRefundApplicationPackageUpdate,
                                          this._myProvider.UVsaVatRefundApplicationPackageDelete);
        }

        [DataAccessMethod]
        public void SetVATRefundApplicationPackage(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVatRefundApplicationPackageInsert,
                                          this._myProvider.UVsaVatRefundApplicationPackageUpdate,
                                          this._myProvider.UVsaVatRefundApplicationPackageDelete);
        }

        public IMappedDataObjectList<IVATRefundApplicationPackage> GetPaketListByOB(int mandantId)
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplicationPackage>("VATRefundApplicationPackage", this._myProvider.GetPaketListByOB, mandantId);
        }

        public IMappedDataObjectList<IVATRefundApplicationPackage> GetPaketeFilter(string bedingung)
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplicationPackage>("VATRefundApplicationPackage", this._myProvider.GetPaketeFilter, bedingung);
        }
    }
}
