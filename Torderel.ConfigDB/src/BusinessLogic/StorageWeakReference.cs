using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.DataStorage;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Torderel.ConfigDB.BusinessLogic
{
	/// <summary>
	/// Remembers the last connection, its type and the thread that stored it, so it can be reused.
	/// </summary>
	internal class StorageWeakReference
	{
		private WeakReference lowLevelAccessLastConnection;
		private ILowLevelAccess lowLevelAccessStrongReference;
		private int threadOfLowLevelAccess;

		public StorageType LastStorageConnectionType { get; private set; }

		public StorageWeakReference()
		=> Reset();

		/// <exception
		///     cref="OutdatedStorageConfigurationException">Wenn die
		///     Storage-Konfiguration veraltet ist.</exception>
		[SuppressMessage(
			"Microsoft.Usage",
			"CA1801:ReviewUnusedParameters",
			MessageId = "isExternalTransactedReadOrWrite"
		)]
		public LowLevelDualAccess GetLastStorageConnectionIfSuitable(
			StorageType currentWantedConnectionType,
			bool isExternalTransactedReadOrWrite)
		{
			// An outside transaction or any changed store rules out reuse, so both are checked
			// before the lock is taken and give null at once.
			if (isExternalTransactedReadOrWrite ||
				StorageChangeNotification.HasAnyStorageChanged(false))
			{
				return null;
			}

			// This stays null for any other type, so a write connection is never handed back here,
			// even when the type matches.
			LowLevelDualAccess returnValue = null;

			lock (this)
			{
				// Hier muss zwischen verschiedenen "typegleichen" Fällen
				// unterschieden werden.
				if (LastStorageConnectionType == currentWantedConnectionType)
				{
					// 1. sowohl der letzte als auch der aktuelle Typ sind die
					// explizite Verwendung eines anderen Storages
					if (LastStorageConnectionType ==
						StorageType.UseThisStorageExplicit)
					{
						// Das strong reference kann nur in diesem einen Fall
						// verwendet werden. Da die Lebensdauer bei dieser
						// Methode aber völlig unklar ist, will man im
						// "normalen" Fall umgekehrt gerade nicht mehr aus dem
						// strong reference einen Zugriff ermöglichen.
						returnValue =
							lowLevelAccessStrongReference as LowLevelDualAccess;
					}
					// 2. letzter und aktueller Typ sind ein Nurlesezugriff,
					// dann darf das LowLevelAccess wiedervewendet werden, falls
					// der letzte wirklich nur ein Lesezugriff war (es muss also
					// im weak reference noch das LowLevelRoConnection sein). Es
					// ist nicht zu erwarten, dass es zu technischen Problemen
					// kommt (z. B. die Caching der TOCs und FormDefinitions oder
					// durch verschiedene Threads), denn der Lesezugriff erfolgt
					// bei äußeren Aufrufern ja immer als ReadOnly, insofern
					// damit auch auf das Abgleichen der Writes in den
					// Lesespeicher verzichtet wird.
					else
					if (StorageType.ReadStorage == currentWantedConnectionType &&
						lowLevelAccessLastConnection.Target is
							LowLevelDualAccess)
					{
						// The target can be collected after the type test; the cast then gives
						// null and nothing is reused.
						returnValue =
							lowLevelAccessLastConnection.Target as
								LowLevelDualAccess;

						// Weiterhin muss überprüft werden, ob das
						// LowLevelAccess schon von einem anderen Thread
						// verwendet wird, denn eine Instanz von LowLevelAccess
						// ist für einen anderen Thread nicht gültig.
						if (threadOfLowLevelAccess !=
							Thread.CurrentThread.ManagedThreadId)
						{
							// A read connection is handed back only to the thread that stored it.
							// Explicit connections are not checked this way.
							returnValue = null;
						}
					}

					// Wenn das LowLevelAccess als veraltet gekennzeichnet ist,
					// kann es nicht wiederverwendet werden.
					if (returnValue != null && returnValue.IsObsolete)
					{
						// Das LowLevelAccess wird dann durch eine neu
						// anzulegende Connection ersetzt. (Es sei denn der
						// strong reference für das explizite storage existiert
						// noch)
						returnValue = null;
					}
				}
			}

			return returnValue;
		}

		public void InitStorageWeakReference(
			LowLevelDualAccess currentNewLowLevelAccessConnection,
			StorageType currentConnectionType)
		{
			// Reset comes first so that a strong reference from an earlier explicit store does not
			// survive a switch to another type.
			Reset();

			//Aktuelle Connection mit "long life cycle" speichern den strong
			//reference immer dann, wenn LastStorageConnectionType
			//StorageType.UseThisStorageExplicit ist.
			if (currentConnectionType == StorageType.UseThisStorageExplicit)
			{
				// Only explicit stores are held firmly. Other connections can be collected, and
				// after that nothing is reused.
				lowLevelAccessStrongReference = currentNewLowLevelAccessConnection;
			}

			LastStorageConnectionType = currentConnectionType;

			// Aktuelle Connection locker speichern, wird nur aktiv wenn
			// strong reference noch existiert
			lowLevelAccessLastConnection = new WeakReference(
				currentNewLowLevelAccessConnection
			);

			threadOfLowLevelAccess = Thread.CurrentThread.ManagedThreadId;
		}

		public void Reset()
		{
			LastStorageConnectionType = StorageType.None;
			lowLevelAccessLastConnection = new WeakReference(null);
			lowLevelAccessStrongReference = null;
			// -1 matches no managed thread id, so no read reuse passes the thread test until a
			// connection is stored.
			threadOfLowLevelAccess = -1;
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private bool HasConfigKeyBeenPassedToOtherThread() =>
			threadOfLowLevelAccess != Thread.CurrentThread.ManagedThreadId;

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private bool HasWriteStorageConfigKeyBeenPassedToOtherThread() =>
			(StorageType.WriteStorage == LastStorageConnectionType) &&
			HasConfigKeyBeenPassedToOtherThread();

		public override string ToString()
		{
			return string.Format(
				"LastStorageConnectionType={0};" +
				"lowLevelAccessLastConnection={1};" +
				"lowLevelAccessLastConnectionAlive={2};" +
				"threadOfLowLevelAccess={3}",
				LastStorageConnectionType,
				(lowLevelAccessLastConnection.Target != null) ? "!null" :
					"<null>",
				lowLevelAccessLastConnection.IsAlive,
				threadOfLowLevelAccess
			);
		}
	}
}
