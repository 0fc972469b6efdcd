namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IDigitalerBelegBlob</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessDigitalerBelegBlob {

	[DataAccessMethod()]
	IDataObjectList GetDigitalerBelegBlobList();

	IMappedDataObjectList<IDigitalerBelegBlob> GetMappedDigitalerBelegBlobList();

	[DataAccessMethod()]
	IDigitalerBelegBlob GetDigitalerBelegBlob(int IdDigitalerBelegBlob);

	DataSet DSGetDigitalerBelegBlob(int IdDigitalerBelegBlob);

	[DataAccessMethod()]
	void SetDigitalerBelegBlob(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetDigitalerBelegBlob(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
