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
    ///   Die Klasse <see cref="DataAccessBusinessDescription" /> ist der Datenzugriff auf die
    ///   View<b>u_vsa_BusinessDescription</b>.
    /// </summary>
    [DataAccessClass("u_vsa_BusinessDescription", DisplayName = "BusinessDescription")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessBusinessDescription : DataAccessBase, IDataAccessBusinessDescription
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessBusinessDescription" />-Klasse
        ///   für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessBusinessDescription(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessBusinessDescription" />-Klasse
        ///   für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessBusinessDescription(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetBusinessDescriptionList liefert die IDataObjectList vom Typ
        ///   BusinessDescription zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetBusinessDescriptionList()
        {
          return DataAdapter.GetList("BusinessDescription",_myProvider.UVsaBusinessDescriptionSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedBusinessDescriptionList liefert die IMappedDataObjectList vom Typ
        ///   BusinessDescription zurück.
        /// </summary>
        public IMappedDataObjectList<IBusinessDescription> GetMappedBusinessDescriptionList()
        {
          return DataAdapter.GetMappedList<IBusinessDescription>("BusinessDescription", _myProvider.UVsaBusinessDescriptionSelect);
        }

        /// <summary>
        ///   Die Methode GetBusinessDescription liefert die IDataObject vom Typ
        ///   BusinessDescription zurück.
        /// </summary>
        [DataAccessMethod()]
        public IBusinessDescription GetBusinessDescription(String NACECode)
        {
          return DataAdapter.GetMappedObject<BusinessDescription>("BusinessDescription", _myProvider.UVsaBusinessDescriptionSelect, NACECode);
        }

        /// <summary>
        ///   Die Methode DSGetBusinessDescription liefert das DataSet passend zur View <see
        ///   cref="DataAccessBusinessDescription" />.
        /// </summary>
        public DataSet DSGetBusinessDescription(String NACECode)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaBusinessDescriptionSelect ,NACECode);
        }

        /// <summary>
        ///   Die Methode SetBusinessDescription setzt das DataObject ein oder aktualisiert es. Das
        ///   ist abhängig davon, ob das DataObject zum Löschen markiert ist oder noch nicht in der
        ///   Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetBusinessDescription(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaBusinessDescriptionInsert, _myProvider.UVsaBusinessDescriptionUpdate, _myProvider.UVsaBusinessDescriptionDelete);;
        }

        /// <summary>
        ///   Die Methode SetBusinessDescription setzt die DataObjectList ein oder aktualisiert sie.
        ///   Das ist abhängig davon, welcher Status die einzelnen DataObjects haben und modifiziert
        ///   die Datenbank der View <see cref="DataAccessBusinessDescription" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetBusinessDescription(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaBusinessDescriptionInsert, _myProvider.UVsaBusinessDescriptionUpdate, _myProvider.UVsaBusinessDescriptionDelete);
        }
    }
}
