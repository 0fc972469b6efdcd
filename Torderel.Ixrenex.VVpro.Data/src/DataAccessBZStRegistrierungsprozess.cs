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
    ///   Die Klasse <see cref="DataAccessBZStRegistrierungsprozess" /> ist der Datenzugriff auf die
    ///   View<b>u_vsa_BZStRegistrierungsprozess</b>.
    /// </summary>
    [DataAccessClass("u_vsa_BZStRegistrierungsprozess", DisplayName = "BZStRegistrierungsprozess")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessBZStRegistrierungsprozess : DataAccessBase, IDataAccessBZStRegistrierungsprozess
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessBZStRegistrierungsprozess" />-Klasse
        ///   für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessBZStRegistrierungsprozess(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessBZStRegistrierungsprozess" />-Klasse
        ///   für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessBZStRegistrierungsprozess(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetBZStRegistrierungsprozessList liefert die IDataObjectList vom Typ
        ///   BZStRegistrierungsprozess zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetBZStRegistrierungsprozessList()
        {
          return DataAdapter.GetList("BZStRegistrierungsprozess",_myProvider.UVsaBZStRegistrierungsprozessSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedBZStRegistrierungsprozessList liefert die IMappedDataObjectList vom Typ
        ///   BZStRegistrierungsprozess zurück.
        /// </summary>
        public IMappedDataObjectList<IBZStRegistrierungsprozess> GetMappedBZStRegistrierungsprozessList()
        {
          return DataAdapter.GetMappedList<IBZStRegistrierungsprozess>("BZStRegistrierungsprozess", _myProvider.UVsaBZStRegistrierungsprozessSelect);
        }

        /// <summary>
        ///   Die Methode GetBZStRegistrierungsprozess liefert die IDataObject vom Typ
        ///   BZStRegistrierungsprozess zurück.
        /// </summary>
        [DataAccessMethod()]
        public IBZStRegistrierungsprozess GetBZStRegistrierungsprozess(Int32 IdBZStRegistrierungsprozess)
        {
          return DataAdapter.GetMappedObject<BZStRegistrierungsprozess>("BZStRegistrierungsprozess", _myProvider.UVsaBZStRegistrierungsprozessSelect, IdBZStRegistrierungsprozess);
        }

        /// <summary>
        ///   Die Methode DSGetBZStRegistrierungsprozess liefert das DataSet passend zur View <see
        ///   cref="DataAccessBZStRegistrierungsprozess" />.
        /// </summary>
        public DataSet DSGetBZStRegistrierungsprozess(Int32 IdBZStRegistrierungsprozess)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaBZStRegistrierungsprozessSelect ,IdBZStRegistrierungsprozess);
        }

        /// <summary>
        ///   Die Methode SetBZStRegistrierungsprozess setzt das DataObject ein oder aktualisiert es.
        ///   Das ist abhängig davon, ob das DataObject zum Löschen markiert ist oder noch nicht in
        ///   der Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetBZStRegistrierungsprozess(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaBZStRegistrierungsprozessInsert, _myProvider.UVsaBZStRegistrierungsprozessUpdate, _myProvider.UVsaBZStRegistrierungsprozessDelete);;
        }

        /// <summary>
        ///   Die Methode SetBZStRegistrierungsprozess setzt die DataObjectList ein oder aktualisiert
        ///   sie. Das ist abhängig davon, welcher Status die einzelnen DataObjects haben und
        ///   modifiziert die Datenbank der View <see cref="DataAccessBZStRegistrierungsprozess" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetBZStRegistrierungsprozess(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaBZStRegistrierungsprozessInsert, _myProvider.UVsaBZStRegistrierungsprozessUpdate, _myProvider.UVsaBZStRegistrierungsprozessDelete);
        }
    }
}
