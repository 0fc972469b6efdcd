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
  /// <para> DataObject Interface definition for table u_vsa_AllgemeinBlob</para>
  /// </summary>
  /// ----------------------
  [GeneratedCode("SOLVERIA Cockpit", "2.2")]
  [DbInfo("u_vsa_AllgemeinBlob", "AllgemeinBlob")]
  public interface IAllgemeinBlob : IDataObject {

		/// <summary>Property IdAllgemeinBlob</summary>
		int IdAllgemeinBlob
		{
			get;
			set;
		}

		/// <summary>Property FileBinary</summary>
		Object FileBinary
		{
			get;
			set;
		}

		/// <summary>Property FileName</summary>
		string FileName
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

	 }
  }
