using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 25.08.2020
    /// Tabellen-spezifischer AccessProvider für IDataAccessVonIRWReferenzierteArchivierteBelege,
    /// der Datenzugriff für die Tabelle VonIRWReferenzierteArchivierteBelege bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_VonIRWReferenzierteArchivierteBelege", DisplayName = "VonIRWReferenzierteArchivierteBelege")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessVonIrwReferenzierteArchivierteBelege : DataAccessBase, IDataAccessVonIrwReferenzierteArchivierteBelege
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessVonIrwReferenzierteArchivierteBelege(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessVonIrwReferenzierteArchivierteBelege(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetVonIRWReferenzierteArchivierteBelegeList()
        {
            return this.DataAdapter.GetList("VonIRWReferenzierteArchivierteBelege", this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeSelect);
        }

        /// <summary>
        /// Liste der VonIRWReferenzierteArchivierteBelege ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IVonIRWReferenzierteArchivierteBelege> GetMappedVonIRWReferenzierteArchivierteBelegeList()
        {
            return this.DataAdapter.GetMappedList<IVonIRWReferenzierteArchivierteBelege>("VonIRWReferenzierteArchivierteBelege", this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen Id
        /// </summary>
        [DataAccessMethod]
        public IVonIRWReferenzierteArchivierteBelege GetVonIRWReferenzierteArchivierteBelege(int Id)
        {
            return this.DataAdapter.GetMappedObject<VonIRWReferenzierteArchivierteBelege>("VonIRWReferenzierteArchivierteBelege", this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeSelect,
                                                         Id);
        }

        public DataSet DSGetVonIRWReferenzierteArchivierteBelege(int Id)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeSelect,
                                               Id);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetVonIRWReferenzierteArchivierteBelege(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeInsert,
                                          this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeUpdate,
                                          this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeDelete);
        }

        [DataAccessMethod]
        public void SetVonIRWReferenzierteArchivierteBelege(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeInsert,
                                          this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeUpdate,
                                          this._myProvider.UVsaVonIrwReferenzierteArchivierteBelegeDelete);
        }
    }
}
