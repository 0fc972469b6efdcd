/*
 * Lists a server's shares through the Torderel network library: it creates a network instance,
 * looks up the server by name, and maps each volume name to a UNC path built from the server and
 * volume names. A server without volumes yields an empty dictionary.
 */
using System.Collections.Generic;

using Torderel.ConfigDB.DataStorage.Seams.Interfaces;
using Torderel.Network;
using Torderel.Network.Interfaces;
using Torderel.Network.Interfaces.CustomExceptions;

namespace Torderel.ConfigDB.DataStorage.Seams
{
	internal class DataStorageNetInfoByNetwork : IDataStorageNetworkInformationNetwork
	{
		#region IDataStorageNetInfo Members

		/// <summary>
		/// Gibt die Freigaben eines Servers mittels Netzwerk-Bibliothek zurück.
		/// </summary>
		/// <param name="serverName">Der Server, dessen Freigaben gesucht werden</param>
		/// <returns>Die dictionary, wo Share-Namen und Pfad als Value zu finden ist.</returns>
		public IDictionary<string, string> GetShares(string serverName)
		{
			IDictionary<string, string> shareDictionary = new Dictionary<string, string>();

			var networkDomain = NetworkFactory.CreateNetworkInstance();
            // Das Zielobjekt im angegebenen Serverknoten ermitteln
			var server = networkDomain.GetServer(serverName);
			bool ignorePrompagandaVolumes = false;

			if (server.HasVolumes(ignorePrompagandaVolumes))
			{
				string[] vols = server.GetVolumeNames(false);

				foreach (var vol in vols)
				{
					// Example: server "srv1" with volume "data" gives key "data" and value
					// \\srv1\data; a repeated volume name would make Dictionary.Add throw
					// ArgumentException.
					shareDictionary.Add(vol, @"\\" + serverName + @"\" + vol);
				}
			}

			return shareDictionary;
		}

		#endregion
	}
}
