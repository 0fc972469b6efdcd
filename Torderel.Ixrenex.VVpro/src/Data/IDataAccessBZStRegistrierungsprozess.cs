namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IBZStRegistrierungsprozess</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessBZStRegistrierungsprozess {

	[DataAccessMethod()]
	IDataObjectList GetBZStRegistrierungsprozessList();

	IMappedDataObjectList<IBZStRegistrierungsprozess> GetMappedBZStRegistrierungsprozessList();

	[DataAccessMethod()]
	IBZStRegistrierungsprozess GetBZStRegistrierungsprozess(int IdBZStRegistrierungsprozess);

	DataSet DSGetBZStRegistrierungsprozess(int IdBZStRegistrierungsprozess);

	[DataAccessMethod()]
	void SetBZStRegistrierungsprozess(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetBZStRegistrierungsprozess(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
