namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IDigitalerBeleg</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessDigitalerBeleg {

	[DataAccessMethod()]
	IDataObjectList GetDigitalerBelegList();

	IMappedDataObjectList<IDigitalerBeleg> GetMappedDigitalerBelegList();

	[DataAccessMethod()]
	IDigitalerBeleg GetDigitalerBeleg(int IdDigitalerBeleg);

	DataSet DSGetDigitalerBeleg(int IdDigitalerBeleg);

	[DataAccessMethod()]
	void SetDigitalerBeleg(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetDigitalerBeleg(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
