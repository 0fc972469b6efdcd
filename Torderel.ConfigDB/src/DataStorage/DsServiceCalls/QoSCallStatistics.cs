/*
 * Keeps per-instance counters for pull and push requests, upstream and downstream stream
 * deliveries and receipts, and cache clears, together with a creation timestamp and a sequential
 * id. The constructor stamps the local time and takes the next id from a static counter that all
 * instances share. Clone copies every value under a lock on the instance and then overwrites the
 * new object's own id and timestamp with the source's, so the copy reports the same identity as
 * the original. UptimeAsString and ToString measure elapsed time against the current clock on
 * every call. The property setters neither lock nor validate.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Torderel.ConfigDB.DataStorage.DsServiceCalls
{
	/// <summary>
	/// Dient dem Austausch von Stream-Aufruf-Statistiken. Diese Statistiken geben die Anzahl der in einem definierten 
	/// Zeitraum korrekt be- bzw. verarbeiteten Push- und Pull-Anfragen an. Es wird weiterhin die Anzahl der (stay in 
	/// memory) Streams aufgezeichnet, die aus dem lokalen Cache beantwortet werden konnten. 
	/// </summary>
	[Serializable()]
	internal class QoSCallStatistics : ICloneable
	{
		/// <summary>
		/// Shared by every instance in the application domain and starts at zero, so the first
		/// instance gets id 1.
		/// </summary>
		private static int m_staticObjectId;      // statisches Zählfeld (global DOMAIN-Variable)
		#region Datenspeicher für die Eigenschaftsfelder
		private int m_PullRequestTotalCount;            // Pull request (Download) ...
		private int m_PushRequestTotalCount;            // Push request (Upload) ...
		private int m_UpstreamStreamsDeliveredCount;    // Upstream objects delivered (StayInMemory stream hit) ...
		private int m_UpstreamStreamsReceivedCount;     // Upstream objects received ...
		private int m_DownstreamStreamsDeliveredCount;  // Downstream objects delivered (StayInMemory stream hit) ...
		private int m_DownstreamStreamsReceivedCount;   // Downstream objects received ...
		private int m_ClearCacheCount;                  // Cleared cache complete ...
		#endregion


		/// <summary>
		/// Holds the moment the instance was created (local time from DateTime.Now), not a
		/// duration; the elapsed time is derived from it in UptimeAsString.
		/// </summary>
		public DateTime Uptime { get; private set; }

		/// <summary>
		/// Diese Methode ist NUR für unittestzwecke vorhanden!
		/// Der Timestamp, wann dieser Threadinitalisiert wurde, kann nicht überschrieben werden,
		/// kann aber in einem Unittest dokumentiert werden, dies wird bei der Deserialisierung vergessen.
		/// </summary>
		internal void SetUpTimeForTest(DateTime value)
		{
			// Outside the constructor and Clone, this is the only way to change the timestamp,
			// because the setter is private.
			this.Uptime = value;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public QoSCallStatistics()
		{
			this.Uptime = DateTime.Now;

			// Interlocked.Increment returns the new value atomically, so two threads constructing
			// at the same time never get the same id; after int.MaxValue the counter wraps to
			// int.MinValue.
			int id = Interlocked.Increment(ref m_staticObjectId);
			this.UniqueId = id;
		}

		/// <summary>
		/// ToString-Überschreibung
		/// </summary>
		public override string ToString()
		{
			// Only the clear-cache, pull and push counts are included; the four stream counters do
			// not appear in this text.
			return string.Format(CultureInfo.InvariantCulture, "QoSCallStatistics (Uid:{0}): upSince:{1}, ClearCache:{2}, Pulls:{3}, Pushs:{4}",
				this.UniqueId, this.UptimeAsString, this.ClearCacheCount, this.PullRequestTotalCount, this.PushRequestTotalCount);
		}
		
		/// <summary>
		/// Clonen (als Kopie) der Datenstruktur
		/// </summary>
		public object Clone()
		{
			// The lock keeps the copy consistent only against other code that locks the same
			// instance, because the property setters do not take it.
			lock(this)
			{
				QoSCallStatistics clone = new QoSCallStatistics();
				clone.Uptime = this.Uptime;
				clone.ClearCacheCount = this.ClearCacheCount;
				clone.DownstreamStreamsDeliveredCount = this.DownstreamStreamsDeliveredCount;
				clone.DownstreamStreamsReceivedCount = this.DownstreamStreamsReceivedCount;
				clone.PullRequestTotalCount = this.PullRequestTotalCount;
				clone.PushRequestTotalCount = this.PushRequestTotalCount;
				clone.UniqueId = this.UniqueId;
				clone.UpstreamStreamsDeliveredCount = this.UpstreamStreamsDeliveredCount;
				clone.UpstreamStreamsReceivedCount = this.UpstreamStreamsReceivedCount;
				return clone;
			}
		}
		
		public string UptimeAsString
		{
			get
			{
				TimeSpan uptime = DateTime.Now.Subtract(this.Uptime);
				// Example: created 26 h 5 min 3 s ago gives TotalHours 26.08, cast to 26, so the
				// result is "26h 5m 3s (since …)"; the hours keep counting past 24, and
				// ToShortTimeString adds only the time of day, in the current culture.
				string uptimeAsString = string.Format(CultureInfo.InvariantCulture, @"{0}h {1}m {2}s (since {3})", (int)uptime.TotalHours, uptime.Minutes, uptime.Seconds, this.Uptime.ToShortTimeString());
				return uptimeAsString;
			}
		}
		
		/// <summary>
		/// UniqueId
		/// </summary>
		public int UniqueId {get; set;}

		/// <summary>
		/// Pull request (Download)
		/// </summary>
		public int PullRequestTotalCount
		{
			get
			{
				return this.m_PullRequestTotalCount;
			}
			set
			{
				this.m_PullRequestTotalCount = value;
			}
		}

		/// <summary>
		/// Push request (Upload)
		/// </summary>
		public int PushRequestTotalCount
		{
			get
			{
				return this.m_PushRequestTotalCount;
			}
			set
			{
				this.m_PushRequestTotalCount = value;
			}
		}

		/// <summary>
		/// Upstream objects delivered (StayInMemory stream hit)
		/// </summary>
		public int UpstreamStreamsDeliveredCount
		{
			get
			{
				return this.m_UpstreamStreamsDeliveredCount;
			}
			set
			{
				this.m_UpstreamStreamsDeliveredCount = value;
			}
		}

		/// <summary>
		/// Upstream objects received
		/// </summary>
		public int UpstreamStreamsReceivedCount
		{
			get
			{
				return this.m_UpstreamStreamsReceivedCount;
			}
			set
			{
				this.m_UpstreamStreamsReceivedCount = value;
			}
		}

		/// <summary>
		/// Downstream objects delivered (StayInMemory stream hit)
		/// </summary>
		public int DownstreamStreamsDeliveredCount
		{
			get
			{
				return this.m_DownstreamStreamsDeliveredCount;
			}
			set
			{
				this.m_DownstreamStreamsDeliveredCount = value;
			}
		}

		/// <summary>
		/// Downstream objects received
		/// </summary>
		public int DownstreamStreamsReceivedCount
		{
			get
			{
				return this.m_DownstreamStreamsReceivedCount;
			}
			set
			{
				this.m_DownstreamStreamsReceivedCount = value;
			}
		}

		/// <summary>
		/// Cleared cache complete
		/// </summary>
		public int ClearCacheCount
		{
			get
			{
				return this.m_ClearCacheCount;
			}
			set
			{
				this.m_ClearCacheCount = value;
			}
		}

	}
}
