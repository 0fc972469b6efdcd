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
    ///   Die Klasse <see cref="DataAccessDigitalerBelegBlob" /> ist der Datenzugriff auf die View
    ///   <b>DigitalerBelegBlob</b>.
    /// </summary>
    [DataAccessClass("u_vsa_DigitalerBelegBlob", DisplayName = "DigitalerBelegBlob")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessDigitalerBelegBlob : DataAccessBase, IDataAccessDigitalerBelegBlob
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessDigitalerBelegBlob" />-Klasse
        ///   für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessDigitalerBelegBlob(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessDigitalerBelegBlob" />-Klasse
        ///   für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessDigitalerBelegBlob(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetDigitalerBelegBlobList liefert die IDataObjectList vom Typ
        ///   DigitalerBelegBlob zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetDigitalerBelegBlobList()
        {
          return DataAdapter.GetList("DigitalerBelegBlob",_myProvider.UVsaDigitalerBelegBlobSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedDigitalerBelegBlobList liefert die IMappedDataObjectList vom Typ
        ///   DigitalerBelegBlob zurück.
        /// </summary>
        public IMappedDataObjectList<IDigitalerBelegBlob> GetMappedDigitalerBelegBlobList()
        {
          return DataAdapter.GetMappedList<IDigitalerBelegBlob>("DigitalerBelegBlob", _myProvider.UVsaDigitalerBelegBlobSelect);
        }

        /// <summary>
        ///   Die Methode GetDigitalerBelegBlob liefert die IDataObject vom Typ DigitalerBelegBlob
        ///   zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDigitalerBelegBlob GetDigitalerBelegBlob(Int32 IdDigitalerBelegBlob)
        {
          return DataAdapter.GetMappedObject<DigitalerBelegBlob>("DigitalerBelegBlob", _myProvider.UVsaDigitalerBelegBlobSelect, IdDigitalerBelegBlob);
        }

        /// <summary>
        ///   Die Methode DSGetDigitalerBelegBlob liefert das DataSet passend zur View <see
        ///   cref="DataAccessDigitalerBelegBlob" />.
        /// </summary>
        public DataSet DSGetDigitalerBelegBlob(Int32 IdDigitalerBelegBlob)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaDigitalerBelegBlobSelect ,IdDigitalerBelegBlob);
        }

        /// <summary>
        ///   Die Methode SetDigitalerBelegBlob setzt das DataObject ein oder aktualisiert es. Das
        ///   ist abhängig davon, ob das DataObject zum Löschen markiert ist oder noch nicht in der
        ///   Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetDigitalerBelegBlob(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaDigitalerBelegBlobInsert, _myProvider.UVsaDigitalerBelegBlobUpdate, _myProvider.UVsaDigitalerBelegBlobDelete);
        }

        /// <summary>
        ///   Die Methode SetDigitalerBelegBlob setzt die DataObjectList ein oder aktualisiert sie.
        ///   Das ist abhängig davon, welcher Status die einzelnen DataObjects haben und modifiziert
        ///   die Datenbank der View <see cref="DataAccessDigitalerBelegBlob" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetDigitalerBelegBlob(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaDigitalerBelegBlobInsert, _myProvider.UVsaDigitalerBelegBlobUpdate, _myProvider.UVsaDigitalerBelegBlobDelete);
        }
    }
}
