/*
 * Service call that returns three results from the addressed stage: a QoSCallStatistics snapshot,
 * a DatabaseInfo, and a free-form string dictionary that the stage may fill. SaveToRemotePackage
 * writes the base fields first, then the statistics and database info only when they are non-null,
 * the latter as its remote string form, and the dictionary always. LoadFromRemotePackage reads the
 * same keys in the same order. A missing entry becomes null, and a missing dictionary becomes an
 * empty one, so AdditionalStageInformation is non-null both after construction and after loading.
 */
using System.Collections.Generic;

using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage.DsServiceCalls
{
	/// <summary>
	/// Ermittelt die Aufrufstatistik und die Datenbank-Informationen (_version.fvt) der Zugriffsinstanz mit der angegebenen Sequenznummer und der angegebenen Datenhaltung (Servername).
	/// </summary>
	[ServiceCall("Ermittelt die Aufrufstatistik und die Datenbank-Informationen (_version.fvt) der Zugriffsinstanz mit der angegebenen Sequenznummer und der angegebenen Datenhaltung (Servername).")]
	internal class ScGetDatabaseStorageStageInformation : ScBaseHopBasedCommand
	{
		/// <summary>
		/// Erzeugt eine neue Instanz
		/// </summary>
		public ScGetDatabaseStorageStageInformation()
		{
			// Starting with an empty dictionary lets the stage add entries without first checking
			// for null.
			this.AdditionalStageInformation = new Dictionary<string, string>();
		}

		/// <summary>
		/// Liefert eine Aufrufstatistik der betroffenen StreamServerInstanz
		/// </summary>
		[ServiceCallOutParam(@"OUT: Liefert eine Aufrufstatistik der betroffenen StreamServerInstanz")]
		public QoSCallStatistics CallStatistics { get; set; }

		/// <summary>
		/// Liefert die Datenbankinformation der betroffenen StreamServerInstanz
		/// </summary>
		[ServiceCallOutParam(@"OUT: Liefert eine Aufrufstatistik der betroffenen StreamServerInstanz")]
		public DatabaseInfo DatabaseInfo { get; set; }

		[ServiceCallOutParam(@"OUT: DetailInfos, die der jeweiliges adressierte Stage in dieser Dictionary ablegen kann")]
		public Dictionary<string, string> AdditionalStageInformation { get; set; }

		/// <summary>
		/// Liefert die Datenbankinformation (_version.fvt) für den betroffene StreamServer-Instanz.
		/// </summary>
		[ServiceCallOutParam(@"Liefert die Datenbankinformation (_version.fvt) für den betroffene StreamServer-Instanz.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public string DatabaseInfoAsString
		{
			get
			{
				if (this.DatabaseInfo != null)
				{
					return this.DatabaseInfo.Convert2VersionFVTContentString(false);
				}

				// Fixed text for display when no database info was loaded; an absent field leaves
				// DatabaseInfo null.
				return "<No database info available>";
			}
		}

		/// <summary>
		/// Befüllt das RemotePackage mit den Felder dieses Objekts
		/// </summary>
		/// <param name="p">Referenz auf das Zielobjekt.</param>
		public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
		{
			// Base fields go first, in the same order that LoadFromRemotePackage reads them back.
			base.SaveToRemotePackage(p);

			if (this.CallStatistics != null)
			{
				p.AddGenericField(@"CallStatistics", this.CallStatistics);
			}

			if (this.DatabaseInfo != null)
			{
				// Sent as a string; LoadFromRemotePackage rebuilds it with
				// DatabaseInfo.CreateFromRemoteString, so the two conversions must stay matched.
				p.AddStringField(@"DatabaseInfo", this.DatabaseInfo.Convert2RemoteVersionFVTContentString());
			}

			// Written even when empty, unlike the two optional fields above.
			p.AddGenericField(@"AdditionalStageInformation", this.AdditionalStageInformation);
		}

		/// <summary>
		/// Befüllt das Objekt mit den entsprechenden Feldern des RemotePackage Felder
		/// </summary>
		/// <param name="remoteDataPackage">Die Quelle</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public override void LoadFromRemotePackage(RemoteServiceCallDataPackage remoteDataPackage)
		{
			base.LoadFromRemotePackage(remoteDataPackage);

			// The default of null means that a package without statistics leaves CallStatistics
			// null.
			this.CallStatistics = remoteDataPackage.TryGetGenericField<QoSCallStatistics>(@"CallStatistics", null);

			// Cleared first so that a value from an earlier load does not survive when the package
			// has no DatabaseInfo field.
			this.DatabaseInfo = null;
			string dbInfoStr = remoteDataPackage.TryGetStringField(@"DatabaseInfo", null);
			if (dbInfoStr != null)
			{
				this.DatabaseInfo = DatabaseInfo.CreateFromRemoteString(dbInfoStr);
			}

			this.AdditionalStageInformation = remoteDataPackage.TryGetGenericField<Dictionary<string, string>>(@"AdditionalStageInformation", null);
			// A missing or null dictionary is replaced by an empty one, which keeps the non-null
			// guarantee that the constructor sets up.
			if (this.AdditionalStageInformation == null)
			{
				this.AdditionalStageInformation = new Dictionary<string, string>();
			}
		}
	}
}
