using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 29.07.2019
    /// Tabellen-spezifischer AccessProvider für IDataAccessVatRefundApplicationPackageBlob,
    /// der Datenzugriff für die Tabelle VATRefundApplicationPackageBlob bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_VATRefundApplicationPackageBlob", DisplayName = "VATRefundApplicationPackageBlob")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessVatRefundApplicationPackageBlob : DataAccessBase, IDataAccessVatRefundApplicationPackageBlob
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessVatRefundApplicationPackageBlob(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessVatRefundApplicationPackageBlob(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetVATRefundApplicationPackageBlobList()
        {
            return this.DataAdapter.GetList("VATRefundApplicationPackageBlob", this._myProvider.UVsaVatRefundApplicationPackageBlobSelect);
        }

        /// <summary>
        /// Liste der VatRefundApplicationPackageBlob ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackageBlob> GetMappedVATRefundApplicationPackageBlobList()
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplicationPackageBlob>("VATRefundApplicationPackageBlob", this._myProvider.UVsaVatRefundApplicationPackageBlobSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen IdVATRefundApplicationPackageBlob
        /// </summary>
        [DataAccessMethod]
        public IVATRefundApplicationPackageBlob GetVATRefundApplicationPackageBlob(int IdVATRefundApplicationPackageBlob)
        {
            return this.DataAdapter.GetMappedObject<VATRefundApplicationPackageBlob>("VATRefundApplicationPackageBlob", this._myProvider.UVsaVatRefundApplicationPackageBlobSelect,
                                                         IdVATRefundApplicationPackageBlob);
        }

        public DataSet DSGetVATRefundApplicationPackageBlob(int IdVATRefundApplicationPackageBlob)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaVatRefundApplicationPackageBlobSelect,
                                               IdVATRefundApplicationPackageBlob);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetVATRefundApplicationPackageBlob(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVatRefundApplicationPackageBlobInsert,
                                          this._myProvider.UVsaVatRefundApplicationPackageBlobUpdate,
                                          this._myProvider.UVsaVatRefundApplicationPackageBlobDelete);
        }


        [DataAccessMethod]
        public void SetVATRefundApplicationPackageBlob(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVatRefundApplicationPackageBlobInsert,
                                          this._myProvider.UVsaVatRefundApplicationPackageBlobUpdate,
                                          this._myProvider.UVsaVatRefundApplicationPackageBlobDelete);
        }


        public IMappedDataObjectList<IVATRefundApplicationPackageBlob> GetPaketBlobListByPaketId(int paketId)
        {
            return this.DataAdapter.GetMappedList<IVATRefundApplicationPackageBlob>("VATRefundApplicationPackageBlob", this._myProvider.GetPaketBlobListByPaketId, paketId);

        }
    }
}
