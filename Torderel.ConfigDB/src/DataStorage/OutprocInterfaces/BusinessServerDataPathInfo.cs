/*
 * Data contract that describes a data path on a business server: reference index and host, path
 * id, UNC path, description, availability flag and an optional serialized server exception. Each
 * setter also ORs its own flag into ValidInfoLevels, so that bit set records which fields have
 * been filled. ValidateRequestedInfoLevel and CheckInfoLevel test the set against a required
 * combination, and the loader extension uses them to decide whether the remote server must be
 * asked again. ToLogString builds a one-line log text whose extra fields depend on the exact flag
 * value. Clone copies the fields and then puts back the source's flag set.
 */
using System;
using System.Runtime.Serialization;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  using System.Diagnostics.CodeAnalysis;

  [DataContract(Namespace = @"http://xml.torderel.de/ConfigDB/v01")]
	public class BusinessServerDataPathInfo
	{
		/// <summary>
		/// Dieses Field gibt eine gesammelte Information über die Felder, die sich gefüllt in diesem Objekt befinden.
		/// InfoLevels spiegeln die Member-Properties dieses Objekts wieder.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[DataMember]
		public DatapathInfoLevel ValidInfoLevels { get; internal set; }

		private int _referenceIndex;
		/// <summary>
		/// Get/Set pfadreferenzindex.
		/// </summary>
		[DataMember]
		public int ReferenceIndex
		{
			get { return this._referenceIndex; }
			internal set
			{
				this._referenceIndex = value;
				// Any assignment marks the field valid, even of null or zero. With the
				// DataContractSerializer's default alphabetical member order, ValidInfoLevels is
				// read last, so its transmitted value replaces the bits that these setters add
				// during deserialization.
				this.ValidInfoLevels |= DatapathInfoLevel.DatapathReferenceIndex;
			}
		}

		private string _referenceHost;
		/// <summary>
		/// Get/Set ReferenceHost. (Server bzw. Instanz in dem sich der Datenspeicherpfad befindet)
		/// Dieser Server-Name wird für Pfadkorrektur verwendet (wenn ein Instanz-Server meint, er sei der Platzhalter-Server).
		/// </summary>
		[DataMember]
		public string ReferenceHost
		{
			get { return this._referenceHost; }
			internal set
			{
				this._referenceHost = value;
				this.ValidInfoLevels |= DatapathInfoLevel.DatapathReferenceHost;
			}
		}

		private string _dpid;
		/// <summary>
		/// Get/Set DataPathId (z.B. dp00032)
		/// </summary>
		[DataMember]
		public string Dpid
		{
			get { return this._dpid; }
			internal set
			{
				this._dpid = value;
				this.ValidInfoLevels |= DatapathInfoLevel.Dpid;
			}
		}

		private string _unc;
		/// <summary>
		/// Get/Set UniversalPathConvention die korrigierten Platzhalterpfade oder physische Pfade werden zurückgeliefert.
		/// </summary>
		[DataMember]
		public string Unc
		{
			get { return this._unc; }
			internal set
			{
				this._unc = value;
				this.ValidInfoLevels |= DatapathInfoLevel.Unc;
			}
		}

		private string _description;
		/// <summary>
		/// Get/Set Description (aus diese Eigenschaft nicht an Instanzservern gibt.)
		/// </summary>
		[DataMember]
		public string Description
		{
			get { return this._description; }
			internal set
			{
				this._description = value;
				this.ValidInfoLevels |= DatapathInfoLevel.Description;
			}
		}

		private bool _isAvailable;
		/// <summary>
		/// Get/Set Flag ob, ein Platzhalterpfad existiert.
		/// </summary>
		[DataMember]
		public bool IsAvailable
		{
			get
			{
				return this._isAvailable;
			}
			// Unlike the other setters, this one is public, so callers outside the assembly can
			// also set the availability flag.
			set
			{
				this._isAvailable = value;
				this.ValidInfoLevels |= DatapathInfoLevel.IsAvailable;
			}
		}

		public bool HasError
		{
            get
            {
                // default(byte[]) is null, so this is true only for a non-null array with at least
                // one byte.
                return this.ServerExceptionInBytes != default(byte[]) && this.ServerExceptionInBytes.Length > 0;
            }
		}

	    [DataMember]
		public byte[] ServerExceptionInBytes { get; set; }

        public BusinessServerDataPathInfo(int referenceIndex, string referenceHost, string unc, string description)
        {
            this.ReferenceIndex = referenceIndex;
            this.ReferenceHost = referenceHost;
            this.Unc = unc;
			this.Description = description;
			// Assigned rather than ORed, so it holds exactly these four flags; Dpid and
			// IsAvailable stay unmarked after this constructor.
			this.ValidInfoLevels = DatapathInfoLevel.DatapathReferenceHost
				| DatapathInfoLevel.DatapathReferenceIndex | DatapathInfoLevel.Description | DatapathInfoLevel.Unc;
        }

		/// <summary>
		/// The exception is rebuilt from its bytes only when HasError is true, and newlines in its
		/// message become "~" so the log entry stays on one line.
		/// </summary>
		public static string ToLogString(BusinessServerDataPathInfo o)
		{
            // Bessere Lesbarkeit erzeugen
            string formatter = string.Format("HasError={0} Exception={1} ValidInfoLevels={2} ReferenceIndex={3}",
				o.HasError, o.HasError ? ObjectTransformer.Transform<Exception>(o.ServerExceptionInBytes).Message.Replace(Environment.NewLine, @"~") : @"<null>",
				o.ValidInfoLevels, o.ReferenceIndex);

			// Matches the whole flag value, not single bits: for example, Unc|Description is none
			// of the cases, so only the common part is logged.
			switch(o.ValidInfoLevels)
			{
				case DatapathInfoLevel.All:
				{
					return string.Format(@"{0} Unc={1} Description={2} DpId={3} ReferenceHost={4}", formatter, o.Unc ?? @"<null>", o.Description ?? @"<null>", o.Dpid ?? @"<null>", o.ReferenceHost ?? @"<null>");
				}

				case DatapathInfoLevel.Unc:
				{
					return string.Format(@"{0} Unc={1}", formatter, o.Unc ?? @"<null>");
				}

				case DatapathInfoLevel.Description:
				{
					return string.Format(@"{0} Description={1}", formatter, o.Description ?? @"<null>");
				}

				case DatapathInfoLevel.Dpid:
				{
					return string.Format(@"{0}  Dpid={1}", formatter, o.Dpid ?? @"<null>");
				}

				// Only the host is added here, because ReferenceIndex is already part of the
				// common text.
				case DatapathInfoLevel.DatapathReference:
				{
					return string.Format(@"{0} ReferenceHost={1}", formatter, o.ReferenceHost ?? @"<null>");
				}

				default:
				{
					return formatter;
				}

			}

		}

		/// <summary>
		/// Diese Methode prüft, ob die InfoLevels vom datapathInfo gesetzt wurden die gewünscht werden
		/// </summary>
		/// <param name="required">Die geforderten InfoLevels</param>
		/// <exception cref="ArgumentException">Wenn die geforderten InfoLevels nicht gesetzt sind</exception>
		public void ValidateRequestedInfoLevel(DatapathInfoLevel required)
		{
			// Example: set Unc|Description with required Unc passes, but required Unc|Dpid throws;
			// a required value of zero always passes.
			if ((this.ValidInfoLevels & required) != required)
			{
				throw new ArgumentException("Die InfoLevels passen nicht!");
			}
		}

		/// <summary>
		/// The same subset test as ValidateRequestedInfoLevel, but it returns a result instead of
		/// throwing, and it works on any flag value rather than on this instance.
		/// </summary>
		public static bool CheckInfoLevel(DatapathInfoLevel infoLevelForCheck, DatapathInfoLevel required)
		{
			if ((infoLevelForCheck & required) == required)
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Leaves every field at its default and ValidInfoLevels empty.
        /// </summary>
        public BusinessServerDataPathInfo() { }

		public BusinessServerDataPathInfo Clone()
		{
			var ret = new BusinessServerDataPathInfo(this.ReferenceIndex, this.ReferenceHost, this.Unc, this.Description);
			ret.IsAvailable = this.IsAvailable;
			// The array is shared with the source, not copied.
			ret.ServerExceptionInBytes = this.ServerExceptionInBytes;
			// Replaces the flags that the constructor and the IsAvailable setter have just added
			// with the source's own set.
			ret.ValidInfoLevels = this.ValidInfoLevels;
			ret.Dpid = this.Dpid;

			return ret;
		}
	}
}
