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
  /// <para> DataObject Interface definition for table u_vsa_BZStRegistrierungsprozess</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  [DbInfo("u_vsa_BZStRegistrierungsprozess", "BZStRegistrierungsprozess")]
  public interface IBZStRegistrierungsprozess : IDataObject {

		/// <summary>Property IdBZStRegistrierungsprozess</summary>
		int IdBZStRegistrierungsprozess
		{
			get;
			set;
		}

		/// <summary>Property ProzessSchrittKey</summary>
		string ProzessSchrittKey
		{
			get;
			set;
		}

		/// <summary>Property ProzessSchrittStatus</summary>
		string ProzessSchrittStatus
		{
			get;
			set;
		}

		/// <summary>Property ZusatzInformation1</summary>
		string ZusatzInformation1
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

		/// <summary>Property IdRepresentative</summary>
		int IdRepresentative
		{
			get;
			set;
		}

	 }
  }
