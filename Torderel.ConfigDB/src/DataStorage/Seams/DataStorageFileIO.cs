/*
 * Wraps System.IO directory checks and listing behind IDataStorageFileIO. Both methods reject a
 * null or empty path with ArgumentNullException, including the empty string, before they reach the
 * file system.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

using Torderel.ConfigDB.DataStorage.Seams.Interfaces;

namespace Torderel.ConfigDB.DataStorage.Seams
{
  /// <summary>
	/// Kapselt I/O zum Dateisystem
	/// </summary>
	internal class DataStorageFileIO : IDataStorageFileIO
	{
		#region IDataStorageFileIO Members

		public bool DirectoryExists(string directoryPath)
		{
			if (string.IsNullOrEmpty(directoryPath))
			{
				throw new ArgumentNullException("directoryPath");
			}

			return Directory.Exists(directoryPath);
		}

		public ReadOnlyCollection<string> GetSubdirectories(string directoryPath)
		{
			if (string.IsNullOrEmpty(directoryPath))
			{
				throw new ArgumentNullException("directoryPath");
			}

			// Returns the full paths of the immediate subdirectories only; the array is copied
			// into a list and exposed read-only.
			string[] subdirs = Directory.GetDirectories(directoryPath);

			return new List<string>(subdirs).AsReadOnly();
		}

		#endregion
	}
}
