namespace Torderel.Ixrenex.VVpro.Data   { 
  using System;
  using System.CodeDom.Compiler;
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using System.Xml.Serialization.Configuration;
  using DateTime = System.DateTime;
  using Guid = System.Guid;
  using Torderel.Framework.Data.DataObjects;

  /// ---------------------- <summary>
  /// <para> DataObject Interface definition for table u_vsa_Country</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  [DbInfo("u_vsa_Country", "Country")]
  public interface ICountry : IDataObject {

		/// <summary>Property Landeswaehrung</summary>
		string Landeswaehrung
		{
			get;
			set;
		}

		/// <summary>Property GueltigAB</summary>
		DateTime GueltigAB
		{
			get;
			set;
		}

		/// <summary>Property IdCountryIsoCode</summary>
		string IdCountryIsoCode
		{
			get;
			set;
		}

		/// <summary>Property CountryCodeForUstId</summary>
		string CountryCodeForUstId
		{
			get;
			set;
		}

		/// <summary>Property ZusatzInformation2</summary>
		string ZusatzInformation2
		{
			get;
			set;
		}

		/// <summary>Property ZusatzInformation3</summary>
		string ZusatzInformation3
		{
			get;
			set;
		}

		/// <summary>Property ZusatzInformation4</summary>
		string ZusatzInformation4
		{
			get;
			set;
		}

		/// <summary>Property ZusatzInformation5</summary>
		string ZusatzInformation5
		{
			get;
			set;
		}

	 }
  }
