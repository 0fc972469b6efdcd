using System.Collections.Generic;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// Die Schnittstelle für den Migrator von VGS-Anwendungen
	/// </summary>
	public interface IInstanceMigrator
	{
		/// <summary>
		/// Gibt den Pfad mit den comfort-Daten an oder legt diesen fest
		/// </summary>
		string ComfortDataPath { get; set; }

		/// <summary>
		/// Gibt den Pfad mit den classic-Daten an oder legt diesen fest
		/// </summary>
		string ClassicDataPath { get; set; }
		
		/// <summary>
		/// Gibt die MigComf.xml-Datei zurück
		/// </summary>
		string MigComfFile { get; }

		/// <summary>
		/// Gibt an, ob der Pfad mit den comfort-Daten gültig ist
		/// </summary>
		bool ComfortDataPathValid { get; }


		/// <summary>
		/// Gibt an, ob der Pfad mit den classic-Daten gültig ist
		/// </summary>
		bool ClassicDataPathValid { get; }

		/// <summary>
		/// Ruft die Liste der Migrationsobjekte im comfort-Datenraum ab
		/// </summary>
		IInstanceDescriptorMigrationList GetOrderInstancesDescriptorMigrationList();

		/// <summary>
		/// Ruft die Liste der bereits aus comfort bereits migrierten Migrationsobjekte im classic-Datenraum ab
		/// </summary>
		/// <param name="yearFrom">Jahr des Zeitpunktes ab dem die Migrationsobjekte ausgegeben werden sollen</param>
		/// <param name="yearTo">Jahr des Zeitpunktes bis zu dem die Migrationsobjekte ausgegeben werden sollen</param>
		IInstanceDescriptorMigrationList GetInstancesDescriptorMigrationList(int yearFrom, int yearTo);
		
		/// <summary>
		/// Migriert die Prozesslandschaft vom comfort-Datenraum in den classic-Datenraum
		/// </summary>
		bool MigrateProcessLandscape();

		/// <summary>
		/// Inserts the migration descriptor list into the classic data space; the order relative to
		/// MigrateProcessLandscape and SaveInstanceDescriptorMigrationList is left to the caller.
		/// </summary>
		void InsertInstanceDescriptorMigrationList();

		/// <summary>
		/// Saves the given migration descriptor list; with updateOnly set, only existing entries
		/// are meant to be updated instead of new ones being added.
		/// </summary>
		void SaveInstanceDescriptorMigrationList(IInstanceDescriptorMigrationList instanceDescriptorMigrationList, bool updateOnly);

		/// <summary>
		/// Fügt einen Datenraum in die Liste der bekannten Datenräume für den aktuellen Benutzer ein sofern noch nicht vorhanden und aktiviert diesen im Register-Datenraum
		/// </summary>
		/// <param name="dataPath">Datenablageort</param>
		/// <returns>false - wenn ein Fehler aufgetreten ist, sonst true</returns>
		bool ActivateDataPath(string dataPath);

		/// <summary>
		/// Liefert alle Suborders zu einer ID
		/// </summary>
		/// <param name="orderId">ID der Order</param>
		/// <returns>Liste mit IDs</returns>
		IList<SubOrder> GetSubOrders(int orderId);
	}
}
