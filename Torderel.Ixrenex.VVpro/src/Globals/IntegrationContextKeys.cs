namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Namen der IntegrationContext-Einträge
	/// </summary>
	public static class IntegrationContextKeys
	{
		#region General

		/// <summary>
		/// Application Id
		/// </summary>
		public const string AppId = "AppId";
		/// <summary>
		/// Guid des Mandanten entspricht ClientID
		/// </summary>
		public const string ClientGuid = "ClientId";
		/// <summary>
		/// ID des Mandanten
		/// </summary>
		public const string ClientId = "ClientId";
		/// <summary>
		/// Guid des Vertrags, enspricht der ContractGuid
		/// </summary>
		public const string ContractGuid = "ContractGuid";
		/// <summary>
		/// Data path
		/// </summary>
		public const string DataPath = "DataPath";
		/// <summary>
		/// Guid der Bilanzperiode, entspricht der PeriodGuid
		/// </summary>
		public const string PeriodGuid = "PeriodGuid";
		#endregion
		#region From EntitySheet

		/// <summary>
		/// Company structure company identifier
		/// </summary>
		public const string CompanyStructureCompanyId = "CompanyStructureCompanyId";
		/// <summary>
		/// Company structure office identifier
		/// </summary>
		public const string CompanyStructureOfficeId = "CompanyStructureOfficeId";
		/// <summary>
		/// Name des Contents
		/// </summary>
		public const string ContentName = "ContentName";
		/// <summary>
		/// Name des entity set
		/// </summary>
		public const string EntitySetName = "EntitySetName";
		/// <summary>
		/// Schlüssel zum Identifizieren aktueller, geöffneter Framework-Objekte
		/// </summary>
		public const string Key = "Key";
		#endregion
		#region From DataObjectAttributes

		/// <summary>
		/// Build number of the components
		/// </summary>
		public const string ComponentBuildNumber = "ComponentBuildNumber";
		/// <summary>
		/// Info-Version des Components
		/// </summary>
		public const string ComponentInfoVersion = "ComponentInfoVersion";
		/// <summary>
		/// Schlüssel des Components, z. B "urn:com.torderel.ixrenex.vvpro.uxm"
		/// </summary>
		public const string ComponentKey = "ComponentKey";
		/// <summary>
		/// Name des Components
		/// </summary>
		public const string ComponentName = "ComponentName";
		/// <summary>
		/// Paket-ID des Components 
		/// </summary>
		public const string ComponentPackageId = "ComponentPackageID";
		/// <summary>
		/// Paket-Version des Components   
		/// </summary>
		public const string ComponentPackageVersion = "ComponentPackageVers";
		/// <summary>
		/// Version des Componentsm   
		/// </summary>
		public const string ComponentVersion = "ComponentVersion";

		/// <summary>
		/// Build number of the content
		/// </summary>
		public const string DomainBuildNumber = "DomainBuildNumber";
		/// <summary>
		/// Info-Version des Content-Pakets
		/// </summary>
		public const string DomainInfoVersion = "DomainInfoVersion";
		/// <summary>
		/// Schlüssel des Contents, z. B "urn:com.torderel.ixrenex.vvpro.uxm.accounting"
		/// </summary>
		public const string DomainKey = "DomainKey";
		/// <summary>
		/// Name des Contents ; der Name der Anwendung --> bei euxm: "Umsatzsteuer-Voranmeldung pro"
		/// </summary>
		public const string DomainName = "DomainName";
		/// <summary>
		/// Paket-ID des Content-Pakets (Bei euxm: PAK00966?) 
		/// </summary>
		public const string DomainPackageId = "DomainPackageID";
		/// <summary>
		/// Version des Content-Pakets (Bei euxm: "Version 1.1 vom 15.08.2008"?) 
		/// </summary>
		public const string DomainPackageVersion = "DomainPackageVers";
		/// <summary>
		/// Version des Contents   
		/// </summary>
		public const string DomainVersion = "DomainVersion";
		/// <summary>
		/// Content & Component-Schlüssel des übergeordneten Content-Pakets (Übergeordnet bei Leasing: Kontoblatt) 
		/// </summary>
		public const string ParentComponentKey = "ParentComponentKey";
		/// <summary>
		/// Content & Component-Schlüssel des übergeordneten Content-Pakets (Übergeordnet bei Leasing: Kontoblatt) 
		/// </summary>
		public const string ParentContentKey = "ParentContentKey";
		/// <summary>
		/// Content & Component-Schlüssel des übergeordneten Content-Pakets (Übergeordnet bei Leasing: Kontoblatt) 
		/// </summary>
		public const string ParentDomainKey = "ParentDomainKey";

		/// <summary>
		/// Build number of the product
		/// </summary>
		public const string ProductBuildNumber = "ProductBuildNumber";
		/// <summary>
		/// Kennzeichen für ein Derivat des Programms; gültige Werte: beliebig, z. B. "55"
		/// </summary>
		public const string ProductDerivat = "ProductDerivat";
		/// <summary>
		/// Info-Version des Rahmenpakets (Bei euxm: "<Version> (<Build-Nr.>)")
		/// </summary>
		public const string ProductInfoVersion = "ProductInfoVersion";
		/// <summary>
		/// Schlüssel des Programms, z. B "urn:torderel.de:ixrenex:schema:VAT_RefundApp:v0999" 
		/// </summary>
		public const string ProductKey = "ProductKey";
		/// <summary>
		/// Name des Programms
		/// </summary>
		public const string ProductName = "ProductName";
		/// <summary>
		/// Paket-ID des Rahmenpakets (Bei euxm: PAK00964?) 
		/// </summary>
		public const string ProductPackageId = "ProductPackageID";
		/// <summary>
		/// Version des Rahmenpakets (Bei euxm: "Version 1.0 vom 23.09.2008"?) 
		/// </summary>
		public const string ProductPackageVersion = "ProductPackageVers";
		/// <summary>
		/// Version des Programms
		/// </summary>
		public const string ProductVersion = "ProductVersion";

		/// <summary>
		/// Schlüssel des ServiceContacte
		/// </summary>
		public const string ServiceContactKey = "ServiceContactKey";
		/// <summary>
		/// Name des ServiceContacte
		/// </summary>
		public const string ServiceContactName = "ServiceContactName";
		/// <summary>
		/// Schlüssel des SmartPartKey, mit Auswahl über SSD->Stammdaten->Mandant
		/// </summary>
		public const string SmartPartKey = "SmartPartKey";
		/// <summary>
		/// Name des SmartPartName, mit Auswahl über SSD->Stammdaten->Mandant
		/// </summary>
		public const string SmartPartName = "SmartPartName";
		#endregion
	}
}
