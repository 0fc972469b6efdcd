/*
 * Lists a server's shares by querying the WMI class Win32_Share in root\cimv2. It keeps only type
 * 0 shares whose names do not end in "$", keyed by the lower-cased name, with the lower-cased
 * local path as value. Every exception, whether from connecting, reading a property or adding a
 * duplicate key, is caught and ignored, and whatever was collected up to that point is returned.
 * Callers therefore get a partial or empty dictionary instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Management;

using Torderel.ConfigDB.DataStorage.Seams.Interfaces;

namespace Torderel.ConfigDB.DataStorage.Seams
{
	internal class DataStorageNetInfoByWMI : IDataStorageNetworkInformationWMI
	{
		#region IDataStorageNetInfo Members

		/// <summary>
		/// Gibt die Freigaben eines Servers mittels WMI (System.Manager Klasse) zurück.
		/// </summary>
		/// <param name="serverName">Der Server, dessen Freigaben gesucht werden</param>
		/// <returns>Die dictionary, wo Share-Namen und Pfad als Value zu finden ist.</returns>
		public IDictionary<string, string> GetShares(string serverName)
		{
			IDictionary<string, string> shareDictionary = new Dictionary<string, string>();

			try
			{
				ManagementPath path = new ManagementPath();
				path.Server = serverName;
				path.NamespacePath = @"root\cimv2";

				ConnectionOptions cOpts = new ConnectionOptions();
				ManagementScope scope = new ManagementScope(path, cOpts);

				path.RelativePath = "Win32_Share";

				// Typ 0: "normale" Freigabe
				using (ManagementClass shClass = new ManagementClass(scope, path, null))
				{
					ManagementObjectCollection moc = shClass.GetInstances();

					if (moc != null)
					{
						foreach (ManagementObject share in moc)
						{
							// Win32_Share reports Type as an unsigned 32-bit value, so the cast is
							// to uint; 0 is a disk-drive share.
							uint type = (uint)share["Type"];

							if (type == 0U)
							{
								string shareName = (string)share["Name"];

								// Names ending in "$" are the administrative or hidden shares,
								// such as C$ or ADMIN$, and are left out.
								if (!shareName.EndsWith(@"$", StringComparison.OrdinalIgnoreCase))
								{
									string sharePath = (string)share["Path"];
									// Example: share "Data" at "D:\Shares\Data" is stored as
									// "data" mapped to "d:\shares\data"; names that differ only in
									// case would collide, and the exception raised by Add ends the
									// loop.
									shareDictionary.Add(shareName.ToLowerInvariant(), sharePath.ToLowerInvariant());
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return shareDictionary;
		}

		#endregion
	}
}
