namespace Torderel.Ixrenex.VVpro.Data   { 
  using System;
  using System.CodeDom.Compiler;
  using System.Data;
  using Torderel.Framework.Data.DataObjects;
 
  #pragma warning disable 1591
  /// ---------------------- <summary>
  /// <para> Interface to data access component ICountry</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDataAccessCountry {

	[DataAccessMethod()]
	IDataObjectList GetCountryList();

	IMappedDataObjectList<ICountry> GetMappedCountryList();

	[DataAccessMethod()]
	ICountry GetCountry(DateTime Gueltig_ab,string IdCountryISOCode);

	DataSet DSGetCountry(DateTime Gueltig_ab,string IdCountryISOCode);

	[DataAccessMethod()]
	void SetCountry(bool fNachlesen, IDataObject data);

	[DataAccessMethod()]
	void SetCountry(bool fNachlesen, IDataObjectList data);

  }
  #pragma warning restore 1591
}
