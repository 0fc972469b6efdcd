using System;
using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Erstellung: SOLVERIA Cockpit 06.06.2019
    /// Tabellen-spezifischer AccessProvider für IDataAccessZulaessigeSprachen,
    /// der Datenzugriff für die Tabelle ZulaessigeSprachen bereitstellt.
    /// </summary>
    [DataAccessClass("u_vsa_ZulaessigeSprachen", DisplayName = "ZulaessigeSprachen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public class DataAccessZulaessigeSprachen : DataAccessBase, IDataAccessZulaessigeSprachen
    {

        /// <summary>
        /// Konstruktor, erwartet den aktuellen WorkItem sowie einen ContextKey
        /// </summary>
        public DataAccessZulaessigeSprachen(WorkItem item, string contextKey)
            : base(item, contextKey)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }
        /// <summary>
        /// Konstruktor, erwartet einen DataObjects-Kontext
        /// </summary>
        public DataAccessZulaessigeSprachen(IDataObjectsContext context) : base(context)
        {
            this._myProvider = Torderel.Ixrenex.VVpro.Data.SPInfoProvider.Provider;
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ermitteln.
        /// Rückgabe: Liste der gefundenen Datensätze
        /// </summary>
        [DataAccessMethod]
        public IDataObjectList GetZulaessigeSprachenList()
        {
            return this.DataAdapter.GetList("ZulaessigeSprachen", this._myProvider.UVsaZulaessigeSprachenSelect);
        }

        /// <summary>
        /// Liste der ZulaessigeSprachen ermitteln
        /// </summary>
        public IMappedDataObjectList<Torderel.Ixrenex.VVpro.Data.IZulaessigeSprachen> GetMappedZulaessigeSprachenList()
        {
            return this.DataAdapter.GetMappedList<IZulaessigeSprachen>("ZulaessigeSprachen", this._myProvider.UVsaZulaessigeSprachenSelect);
        }

        /// <summary>
        /// Datensatz selektieren mit Schlüsselbedingungen Sprache,
        /// IdCountryISOCode,
        /// Gueltig_ab
        /// </summary>
        [DataAccessMethod]
        public IZulaessigeSprachen GetZulaessigeSprachen(string Sprache,
                                                         string IdCountryISOCode,
                                                         DateTime Gueltig_ab)
        {
            return this.DataAdapter.GetMappedObject<ZulaessigeSprachen>("ZulaessigeSprachen", this._myProvider.UVsaZulaessigeSprachenSelect,
                                                         Sprache, IdCountryISOCode, Gueltig_ab);
        }

        public DataSet DSGetZulaessigeSprachen(string Sprache,
                                               string IdCountryISOCode,
                                               DateTime Gueltig_ab)
        {
            return this.DataAdapter.GetDataSet(this._myProvider.UVsaZulaessigeSprachenSelect,
                                               Sprache, IdCountryISOCode, Gueltig_ab);
        }

        /// <summary>
        /// Datensatz in der Datenbank speichern (Anlegen, Ändern, Löschen)
        /// </summary>
        [DataAccessMethod]
        public void SetZulaessigeSprachen(bool fNachlesen, IDataObject data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaZulaessigeSprachenInsert,
                                          this._myProvider.UVsaZulaessigeSprachenUpdate,
                                          this._myProvider.UVsaZulaessigeSprachenDelete);
        }

        [DataAccessMethod]
        public void SetZulaessigeSprachen(bool fNachlesen, IDataObjectList data)
        {
            this.DataAdapter.Update(data, this._myProvider.UVsaZulaessigeSprachenInsert,
                                          this._myProvider.UVsaZulaessigeSprachenUpdate,
                                          this._myProvider.UVsaZulaessigeSprachenDelete);
        }
    }
}
