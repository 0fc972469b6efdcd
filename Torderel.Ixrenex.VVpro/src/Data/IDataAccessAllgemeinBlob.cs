namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IAllgemeinBlob</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessAllgemeinBlob {

	[DataAccessMethod()]
	IDataObjectList GetAllgemeinBlobList();

	IMappedDataObjectList<IAllgemeinBlob> GetMappedAllgemeinBlobList();

	[DataAccessMethod()]
	IAllgemeinBlob GetAllgemeinBlob(int IdAllgemeinBlob);

	DataSet DSGetAllgemeinBlob(int IdAllgemeinBlob);

	[DataAccessMethod()]
	void SetAllgemeinBlob(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetAllgemeinBlob(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
