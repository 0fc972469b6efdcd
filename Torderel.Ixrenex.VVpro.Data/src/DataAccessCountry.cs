namespace Torderel.Ixrenex.VVpro.Data
{
    #region Imports

    using System;
    using System.CodeDom.Compiler;
    using Torderel.Framework.WorkItemModel;
    using System.Data;
    using Torderel.Framework.Data.DataObjects;

    #endregion

    /// <summary>
    ///   Die Klasse <see cref="DataAccessCountry" /> ist der Datenzugriff auf die View<b>Country</b>.
    /// </summary>
    [DataAccessClass("u_vsa_Country", DisplayName = "Country")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessCountry : DataAccessBase, IDataAccessCountry
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessCountry" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessCountry(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessCountry" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessCountry(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetCountryList liefert die IDataObjectList vom Typ Country zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetCountryList()
        {
          return DataAdapter.GetList("Country",_myProvider.UVsaCountrySelect);
        }

        /// <summary>
        ///   Die Methode GetMappedCountryList liefert die IMappedDataObjectList vom Typ Country zurück.
        /// </summary>
        public IMappedDataObjectList<ICountry> GetMappedCountryList()
        {
          return DataAdapter.GetMappedList<ICountry>("Country", _myProvider.UVsaCountrySelect);
        }

        /// <summary>
        ///   Die Methode GetCountry liefert die IDataObject vom Typ Country zurück.
        /// </summary>
        [DataAccessMethod()]
        public ICountry GetCountry(DateTime Gueltig_ab, String IdCountryISOCode)
        {
          return DataAdapter.GetMappedObject<Country>("Country", _myProvider.UVsaCountrySelect, Gueltig_ab, IdCountryISOCode);
        }

        /// <summary>
        ///   Die Methode DSGetCountry liefert das DataSet passend zur View <see cref="DataAccessCountry" />.
        /// </summary>
        public DataSet DSGetCountry(DateTime Gueltig_ab, String IdCountryISOCode)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaCountrySelect ,Gueltig_ab, IdCountryISOCode);
        }

        /// <summary>
        ///   Die Methode SetCountry setzt das <see cref="Country" /> ein oder aktualisiert es. Das ist abhängig davon, ob das
        ///   <see cref="Country" /> zum Löschen markiert ist oder noch nicht in der Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetCountry(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaCountryInsert, _myProvider.UVsaCountryUpdate, _myProvider.UVsaCountryDelete);;
        }

        /// <summary>
        ///   Die Methode SetCountry setzt die <see cref="Country" />-Collection ein oder aktualisiert sie. Das ist abhängig davon,
        ///   welcher Status das einzelne Dataobjects haben und modifiziert die Datenbank der View <see cref="DataAccessCountry" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetCountry(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaCountryInsert, _myProvider.UVsaCountryUpdate, _myProvider.UVsaCountryDelete);
        }
    }
}
