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
    ///   Die Klasse <see cref="DataAccessDigitalerBeleg" /> ist der Datenzugriff auf die View <b>DigitalerBeleg</b>.
    /// </summary>
    [DataAccessClass("u_vsa_DigitalerBeleg", DisplayName = "DigitalerBeleg")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessDigitalerBeleg : DataAccessBase, IDataAccessDigitalerBeleg
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessDigitalerBeleg" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessDigitalerBeleg(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessDigitalerBeleg" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessDigitalerBeleg(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetDigitalerBelegList liefert die IDataObjectList vom Typ DigitalerBeleg zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetDigitalerBelegList()
        {
          return DataAdapter.GetList("DigitalerBeleg",_myProvider.UVsaDigitalerBelegSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedDigitalerBelegList liefert die IMappedDataObjectList vom Typ DigitalerBeleg zurück.
        /// </summary>
        public IMappedDataObjectList<IDigitalerBeleg> GetMappedDigitalerBelegList()
        {
          return DataAdapter.GetMappedList<IDigitalerBeleg>("DigitalerBeleg", _myProvider.UVsaDigitalerBelegSelect);
        }

        /// <summary>
        ///   Die Methode GetDigitalerBeleg liefert die IDataObject vom Typ DigitalerBeleg zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDigitalerBeleg GetDigitalerBeleg(Int32 IdDigitalerBeleg)
        {
          return DataAdapter.GetMappedObject<DigitalerBeleg>("DigitalerBeleg", _myProvider.UVsaDigitalerBelegSelect, IdDigitalerBeleg);
        }

        /// <summary>
        ///   Die Methode DSGetDigitalerBeleg liefert das DataSet passend zur View <see cref="DataAccessDigitalerBeleg" />.
        /// </summary>
        public DataSet DSGetDigitalerBeleg(Int32 IdDigitalerBeleg)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaDigitalerBelegSelect ,IdDigitalerBeleg);
        }

        /// <summary>
        ///   Die Methode SetDigitalerBeleg setzt das DataObject ein oder aktualisiert es. Das ist abhängig davon, ob das DataObject
        ///   zum Löschen markiert ist oder noch nicht in der Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetDigitalerBeleg(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaDigitalerBelegInsert, _myProvider.UVsaDigitalerBelegUpdate, _myProvider.UVsaDigitalerBelegDelete);;
        }

        /// <summary>
        ///   Die Methode SetDigitalerBeleg setzt die DataObjectList ein oder aktualisiert sie. Das ist abhängig davon, welcher Status
        ///   die einzelnen DataObjects haben und modifiziert die Datenbank der View <see cref="DataAccessDigitalerBeleg" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetDigitalerBeleg(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaDigitalerBelegInsert, _myProvider.UVsaDigitalerBelegUpdate, _myProvider.UVsaDigitalerBelegDelete);
        }
        /// <summary>
        ///   Die Methode GetDigiBelegListByBelegId liefert die IMappedDataObjectList vom Typ
        ///   DigitalerBeleg zurück.
        /// </summary>
        public IMappedDataObjectList<IDigitalerBeleg> GetDigiBelegListByBelegId(int belegId)
        {
          return DataAdapter.GetMappedList<IDigitalerBeleg>("DigitalerBeleg",_myProvider.GetDigiBelegListByBelegId, belegId);
        }

    }
}
