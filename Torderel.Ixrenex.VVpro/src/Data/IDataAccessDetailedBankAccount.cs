namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IDetailedBankAccount</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessDetailedBankAccount {

	[DataAccessMethod()]
	IDataObjectList GetDetailedBankAccountList();

	IMappedDataObjectList<IDetailedBankAccount> GetMappedDetailedBankAccountList();

	[DataAccessMethod()]
	IDetailedBankAccount GetDetailedBankAccount(int IdDetailedBankAccount);

	DataSet DSGetDetailedBankAccount(int IdDetailedBankAccount);

	[DataAccessMethod()]
	void SetDetailedBankAccount(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetDetailedBankAccount(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
