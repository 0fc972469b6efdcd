namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IBusinessDescription</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessBusinessDescription {

	[DataAccessMethod()]
	IDataObjectList GetBusinessDescriptionList();

	IMappedDataObjectList<IBusinessDescription> GetMappedBusinessDescriptionList();

	[DataAccessMethod()]
	IBusinessDescription GetBusinessDescription(string NACECode);

	DataSet DSGetBusinessDescription(string NACECode);

	[DataAccessMethod()]
	void SetBusinessDescription(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetBusinessDescription(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
