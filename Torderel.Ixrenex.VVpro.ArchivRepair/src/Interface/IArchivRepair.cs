using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.ArchivRepair.Interface
{
	/// <summary>
	/// Finds archived clients whose data is still in the main database and repairs them: the
	/// correction applications are restored in the archive database, then the rest is removed from
	/// the main database.
	/// </summary>
	public interface IArchivRepair
	{
		/// <summary>
		/// Reports every archived client that still has packages, applications or receipts in the
		/// main database.
		/// </summary>
		bool CorruptArchiveInDatabes(IDataManager euvvDataManager, out List<int> corruptMandantIds);

		/// <summary>
		/// Repairs one client; false when the archive could not be restored (the main database is
		/// then left as it is).
		/// </summary>
		bool RepairCurruptArchive(IDataManager euvvDataManager, int idMandant);

		/// <summary>
		/// Writes one step of the repair into the log of the given database.
		/// </summary>
		void LogArchiveReperaturStep(IDataManager dataManager, string logMessage);
	}
}
