namespace Torderel.Ixrenex.VVpro.Data   { 
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component IApplicant</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessApplicant {

	[DataAccessMethod()]
	IDataObjectList GetApplicantList();

	IMappedDataObjectList<IApplicant> GetMappedApplicantList();

	[DataAccessMethod()]
	IApplicant GetApplicant(int IdApplicant);

	DataSet DSGetApplicant(int IdApplicant);

	[DataAccessMethod()]
	void SetApplicant(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetApplicant(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
