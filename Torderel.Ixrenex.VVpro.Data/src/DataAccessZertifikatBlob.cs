using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 03.05.2019
    /// Tabellen-spezifischer AccessProvider für IDataAccessZertifikatBlob,
    /// der Datenzugriff für die Tabelle ZertifikatBlob bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_ZertifikatBlob", DisplayName = "ZertifikatBlob")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessZertifikatBlob : DataAccessBase, IDataAccessZertifikatBlob
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessZertifikatBlob(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessZertifikatBlob(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetZertifikatBlobList()
        {
            return this.DataAdapter.GetList("ZertifikatBlob", this._myProvider.UVsaZertifikatBlobSelect);
        }

        /// <summary>
        /// Liste der ZertifikatBlob ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IZertifikatBlob> GetMappedZertifikatBlobList()
        {
            return this.DataAdapter.GetMappedList<IZertifikatBlob>("ZertifikatBlob", this._myProvider.UVsaZertifikatBlobSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen IdZertifikatBlob
        /// </summary>
        [DataAccessMethod]
        public IZertifikatBlob GetZertifikatBlob(int IdZertifikatBlob)
        {
            return this.DataAdapter.GetMappedObject<ZertifikatBlob>("ZertifikatBlob", this._myProvider.UVsaZertifikatBlobSelect,
                                                         IdZertifikatBlob);
        }

        public DataSet DSGetZertifikatBlob(int IdZertifikatBlob)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaZertifikatBlobSelect,
                                               IdZertifikatBlob);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetZertifikatBlob(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaZertifikatBlobInsert,
                                          this._myProvider.UVsaZertifikatBlobUpdate,
                                          this._myProvider.UVsaZertifikatBlobDelete);
        }

        [DataAccessMethod]
        public void SetZertifikatBlob(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaZertifikatBlobInsert,
                                          this._myProvider.UVsaZertifikatBlobUpdate,
                                          this._myProvider.UVsaZertifikatBlobDelete);
        }
    }
}
