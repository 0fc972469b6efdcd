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
    ///   Die Klasse <see cref="DataAccessAllgemeinBlob" /> ist der Datenzugriff auf die View <b>AllgemeinBlob</b>.
    /// </summary>
    [DataAccessClass("u_vsa_AllgemeinBlob", DisplayName = "AllgemeinBlob")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessAllgemeinBlob : DataAccessBase, IDataAccessAllgemeinBlob
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessAllgemeinBlob" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessAllgemeinBlob(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessAllgemeinBlob" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessAllgemeinBlob(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetAllgemeinBlobList liefert die IDataObjectList vom Typ AllgemeinBlob zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetAllgemeinBlobList()
        {
          return DataAdapter.GetList("AllgemeinBlob",_myProvider.UVsaAllgemeinBlobSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedAllgemeinBlobList liefert die IMappedDataObjectList vom Typ AllgemeinBlob zurück.
        /// </summary>
        public IMappedDataObjectList<IAllgemeinBlob> GetMappedAllgemeinBlobList()
        {
          return DataAdapter.GetMappedList<IAllgemeinBlob>("AllgemeinBlob", _myProvider.UVsaAllgemeinBlobSelect);
        }

        /// <summary>
        ///   Die Methode GetAllgemeinBlob liefert die IDataObject vom Typ AllgemeinBlob zurück.
        /// </summary>
        [DataAccessMethod()]
        public IAllgemeinBlob GetAllgemeinBlob(Int32 IdAllgemeinBlob)
        {
          return DataAdapter.GetMappedObject<AllgemeinBlob>("AllgemeinBlob", _myProvider.UVsaAllgemeinBlobSelect, IdAllgemeinBlob);
        }

        /// <summary>
        ///   Die Methode DSGetAllgemeinBlob liefert das DataSet passend zur View <see cref="DataAccessAllgemeinBlob" />.
        /// </summary>
        public DataSet DSGetAllgemeinBlob(Int32 IdAllgemeinBlob)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaAllgemeinBlobSelect ,IdAllgemeinBlob);
        }

        /// <summary>
        ///   Die Methode SetAllgemeinBlob setzt das DataObject ein oder aktualisiert es. Das ist abhängig davon, ob das DataObject
        ///   zum Löschen markiert ist oder noch nicht in der Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetAllgemeinBlob(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaAllgemeinBlobInsert, _myProvider.UVsaAllgemeinBlobUpdate, _myProvider.UVsaAllgemeinBlobDelete);;
        }

        /// <summary>
        ///   Die Methode SetAllgemeinBlob setzt die DataObjectList ein oder aktualisiert sie. Das ist abhängig davon, welcher Status
        ///   die einzelnen DataObjects haben und modifiziert die Datenbank der View <see cref="DataAccessAllgemeinBlob" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetAllgemeinBlob(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaAllgemeinBlobInsert, _myProvider.UVsaAllgemeinBlobUpdate, _myProvider.UVsaAllgemeinBlobDelete);
        }
    }
}
