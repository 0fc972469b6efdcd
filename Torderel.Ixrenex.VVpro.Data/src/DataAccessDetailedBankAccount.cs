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
    ///   Die Klasse <see cref="DataAccessDetailedBankAccount" /> ist der Datenzugriff auf die View<b>DetailedBankAccount</b>.
    /// </summary>
    [DataAccessClass("u_vsa_DetailedBankAccount", DisplayName = "DetailedBankAccount")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessDetailedBankAccount : DataAccessBase, IDataAccessDetailedBankAccount
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessDetailedBankAccount" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessDetailedBankAccount(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessDetailedBankAccount" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessDetailedBankAccount(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetDetailedBankAccountList liefert die IDataObjectList vom Typ <see cref="DetailedBankAccount" /> zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetDetailedBankAccountList()
        {
          return DataAdapter.GetList("DetailedBankAccount",_myProvider.UVsaDetailedBankAccountSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedDetailedBankAccountList liefert die IMappedDataObjectList vom Typ <see cref="DetailedBankAccount" /> zurück.
        /// </summary>
        public IMappedDataObjectList<IDetailedBankAccount> GetMappedDetailedBankAccountList()
        {
          return DataAdapter.GetMappedList<IDetailedBankAccount>("DetailedBankAccount", _myProvider.UVsaDetailedBankAccountSelect);
        }

        /// <summary>
        ///   Die Methode GetDetailedBankAccount liefert die IDataObject vom Typ <see cref="DetailedBankAccount" /> zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDetailedBankAccount GetDetailedBankAccount(Int32 IdDetailedBankAccount)
        {
          return DataAdapter.GetMappedObject<DetailedBankAccount>("DetailedBankAccount", _myProvider.UVsaDetailedBankAccountSelect, IdDetailedBankAccount);
        }

        /// <summary>
        ///   Die Methode DSGetDetailedBankAccount liefert das DataSet passend zur View <see cref="DataAccessDetailedBankAccount" />.
        /// </summary>
        public DataSet DSGetDetailedBankAccount(Int32 IdDetailedBankAccount)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaDetailedBankAccountSelect ,IdDetailedBankAccount);
        }

        /// <summary>
        ///   Die Methode SetDetailedBankAccount setzt das <see cref="DetailedBankAccount" /> ein oder aktualisiert es. Das ist abhängig
        ///   davon, ob das <see cref="DetailedBankAccount" /> zum Löschen markiert ist oder noch nicht in der Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetDetailedBankAccount(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaDetailedBankAccountInsert, _myProvider.UVsaDetailedBankAccountUpdate, _myProvider.UVsaDetailedBankAccountDelete);;
        }

        /// <summary>
        ///   Die Methode SetDetailedBankAccount setzt die <see cref="DetailedBankAccount" />-Collection ein oder aktualisiert sie.
        ///   Das ist abhängig davon, welcher Status das einzelne Dataobject hat und modifiziert die Datenbank der View
        ///   <see cref="DataAccessDetailedBankAccount" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetDetailedBankAccount(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaDetailedBankAccountInsert, _myProvider.UVsaDetailedBankAccountUpdate, _myProvider.UVsaDetailedBankAccountDelete);
        }

        /// <summary>
        ///   Die Methode GeBankverbindungByOB liefert die IMappedDataObjectList vom Typ
        ///  <see cref="DetailedBankAccount" /> zurück.
        /// </summary>
        public IMappedDataObjectList<IDetailedBankAccount> GeBankverbindungByOB(int mandantId)
        {
          return DataAdapter.GetMappedList<IDetailedBankAccount>("DetailedBankAccount",_myProvider.GetBankverbindungListByOB, mandantId);
        }

    }
}
