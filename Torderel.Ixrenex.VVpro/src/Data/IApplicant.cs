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
  /// <para> DataObject Interface definition for table u_vsa_Applicant</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  [DbInfo("u_vsa_Applicant", "Applicant")]
  public interface IApplicant : IDataObject {

		/// <summary>Property EUTraderIdType</summary>
		string EUTraderIdType
		{
			get;
			set;
		}

		/// <summary>Property VatIdentificationNumber</summary>
		string VatIdentificationNumber
		{
			get;
			set;
		}

		/// <summary>Property TaxReferenceNumber</summary>
		string TaxReferenceNumber
		{
			get;
			set;
		}

		/// <summary>Property IdApplicant</summary>
		int IdApplicant
		{
			get;
			set;
		}

		/// <summary>Property Firstname</summary>
		string Firstname
		{
			get;
			set;
		}

		/// <summary>Property Lastname</summary>
		string Lastname
		{
			get;
			set;
		}

		/// <summary>Property NameFree</summary>
		string NameFree
		{
			get;
			set;
		}

		/// <summary>Property TelephoneNumber</summary>
		string TelephoneNumber
		{
			get;
			set;
		}

		/// <summary>Property EmailAddress</summary>
		string EmailAddress
		{
			get;
			set;
		}

		/// <summary>Property CountryCode</summary>
		string CountryCode
		{
			get;
			set;
		}

		/// <summary>Property Street</summary>
		string Street
		{
			get;
			set;
		}

		/// <summary>Property BuildingIdentifier</summary>
		string BuildingIdentifier
		{
			get;
			set;
		}

		/// <summary>Property PostCode</summary>
		string PostCode
		{
			get;
			set;
		}

		/// <summary>Property City</summary>
		string City
		{
			get;
			set;
		}

		/// <summary>Property DefaultBusinessDescriptionList</summary>
		string DefaultBusinessDescriptionList
		{
			get;
			set;
		}

		/// <summary>Property IdMandant</summary>
		int IdMandant
		{
			get;
			set;
		}

		/// <summary>Property UseDefaultProRata</summary>
		bool UseDefaultProRata
		{
			get;
			set;
		}

		/// <summary>Property DefaultProRataValue</summary>
		decimal? DefaultProRataValue
		{
			get;
			set;
		}

		/// <summary>Property SddTimestamp</summary>
		DateTime? SddTimestamp
		{
			get;
			set;
		}

		/// <summary>Property SddGuId</summary>
		string SddGuId
		{
			get;
			set;
		}

		/// <summary>Property ValidierungErfolgreichMitVersion</summary>
		int? ValidierungErfolgreichMitVersion
		{
			get;
			set;
		}
    /// <summary>Property ArchivConstraintGuId</summary>
    String ArchivConstraintGuId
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
