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
    ///   Die Klasse <see cref="DataAccessSperren" /> ist der Datenzugriff auf die View <b>Sperren</b>.
    /// </summary>
    [DataAccessClass("u_vsa_Sperren", DisplayName = "Sperren")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessSperren : DataAccessBase, IDataAccessSperren
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessSperren" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessSperren(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessSperren" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessSperren(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetSperrenList liefert die IDataObjectList vom Typ Sperren zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetSperrenList()
        {
          return DataAdapter.GetList("Sperren",_myProvider.UVsaSperrenSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedSperrenList liefert die IMappedDataObjectList vom Typ Sperren zurück.
        /// </summary>
        public IMappedDataObjectList<ISperren> GetMappedSperrenList()
        {
          return DataAdapter.GetMappedList<ISperren>("Sperren", _myProvider.UVsaSperrenSelect);
        }

        /// <summary>
        ///   Die Methode GetSperren liefert die IDataObject vom Typ Sperren zurück.
        /// </summary>
        [DataAccessMethod()]
        public ISperren GetSperren(String SddMandantId)
        {
          return DataAdapter.GetMappedObject<Sperren>("Sperren", _myProvider.UVsaSperrenSelect, SddMandantId);
        }

        /// <summary>
        ///   Die Methode DSGetSperren liefert das DataSet passend zur View <see cref="DataAccessSperren" />.
        /// </summary>
        public DataSet DSGetSperren(String SddMandantId)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaSperrenSelect ,SddMandantId);
        }

        /// <summary>
        ///   Die Methode SetSperren setzt das DataObject ein oder aktualisiert es. Das ist abhängig davon, ob das DataObject
        ///   zum Löschen markiert ist oder noch nicht in der Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetSperren(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaSperrenInsert, _myProvider.UVsaSperrenUpdate, _myProvider.UVsaSperrenDelete);;
        }

        /// <summary>
        ///   Die Methode SetSperren setzt die DataObjectList ein oder aktualisiert sie. Das ist abhängig davon, welcher Status
        ///   die einzelnen DataObjects haben und modifiziert die Datenbank der View <see cref="DataAccessSperren" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetSperren(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaSperrenInsert, _myProvider.UVsaSperrenUpdate, _myProvider.UVsaSperrenDelete);
        }

        /// <summary>
        ///   Die Methode SetLock setzt eine Sperre über die Prozedur SetSperre.
        /// </summary>
        public void SetLock(IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.SetSperre, _myProvider.SetSperre, _myProvider.SetSperre);;
        }

        /// <summary>
        ///   Die Methode DeleteDeadlocks löscht tote Sperren über die Prozedur DeleteToteSperren.
        /// </summary>
        public void DeleteDeadlocks(IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.DeleteToteSperren, _myProvider.DeleteToteSperren, _myProvider.DeleteToteSperren);;
        }
    }
}
