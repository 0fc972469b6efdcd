using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 03.05.2019
    /// Tabellen-spezifischer AccessProvider für IDataAccessVVBeleg,
    /// der Datenzugriff für die Tabelle VVBeleg bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_VVBeleg", DisplayName = "VVBeleg")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessVVBeleg : DataAccessBase, IDataAccessVVBeleg
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessVVBeleg(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessVVBeleg(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetVVBelegList()
        {
            return this.DataAdapter.GetList("VVBeleg", this._myProvider.UVsaVVBelegSelect);
        }

        /// <summary>
        /// Liste der VVBeleg ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IVVBeleg> GetMappedVVBelegList()
        {
            return this.DataAdapter.GetMappedList<IVVBeleg>("VVBeleg", this._myProvider.UVsaVVBelegSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen IdVVBeleg
        /// </summary>
        [DataAccessMethod]
        public IVVBeleg GetVVBeleg(int IdVVBeleg)
        {
            return this.DataAdapter.GetMappedObject<VVBeleg>("VVBeleg", this._myProvider.UVsaVVBelegSelect,
                                                         IdVVBeleg);
        }

        public DataSet DSGetVVBeleg(int IdVVBeleg)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaVVBelegSelect,
                                               IdVVBeleg);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetVVBeleg(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVVBelegInsert,
                                          this._myProvider.UVsaVVBelegUpdate,
                                          this._myProvider.UVsaVVBelegDelete);
        }

        [DataAccessMethod]
        public void SetVVBeleg(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaVVBelegInsert,
                                          this._myProvider.UVsaVVBelegUpdate,
                                          this._myProvider.UVsaVVBelegDelete);
        }
        
        public IMappedDataObjectList<IVVBeleg> GetBelegListByOB(int mandantId)
        {
            return this.DataAdapter.GetMappedList<IVVBeleg>("VVBeleg", this._myProvider.GetBelegListByOB, mandantId);
        }

        public IMappedDataObjectList<IVVBeleg> GetBelegListByAntragId(int antragId)
        {
            return this.DataAdapter.GetMappedList<IVVBeleg>("VVBeleg", this._myProvider.GetBelegListByAntragId, antragId);
        }

        public IMappedDataObjectList<IVVBeleg> GetBelegeFilter(string bedingung)
        {
            return this.DataAdapter.GetMappedList<IVVBeleg>("VVBeleg", this._myProvider.GetBelegeFilter, bedingung);
        }
    }
}
