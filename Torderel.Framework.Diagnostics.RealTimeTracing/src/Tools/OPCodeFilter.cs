using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
	/// <summary>
	/// An opcode matches when it equals pass on every bit set in mask. Any has mask 0 and matches
	/// everything. None has every bit set and matches only uint.MaxValue.
	/// </summary>
	[Serializable]
	public struct OPCodeFilter : IEquatable<OPCodeFilter>, ISerializable, IComparable<OPCodeFilter>
	{
		private static readonly uint[] masks = CurrentVersion.OPCodeLayout.GetMasks();

		public static OPCodeFilter Any => new OPCodeFilter();
		public static OPCodeFilter None => new OPCodeFilter() {pass = uint.MaxValue, mask = uint.MaxValue};

		private uint mask;
		private uint pass;

		public bool Match(OPCode opCode) { return Match(opCode.ToUInt32()); }

		public bool Match(uint opCode) { return ((opCode ^ this.pass) & this.mask) == 0u; }

		/// <summary>
		/// True when this is equal or broader and agrees with other on this mask's bits, for
		/// example a domain filter covering a code in that domain. The numeric mask comparison
		/// relies on the layout masks nesting.
		/// </summary>
		public bool Covers(OPCodeFilter other) {
			if(other.mask < this.mask) {
				return false;
			}

			return (this.mask & other.pass) == this.pass;
		}

		/// <summary>
		/// This is the mirror of Covers, with other as the broader filter.
		/// </summary>
		public bool IsCoveredBy(OPCodeFilter other) {
			if(other.mask > this.mask) {
				return false;
			}

			return (other.mask & this.pass) == other.pass;
		}

		public OPCodeFilter(uint code, OPCodeScope maskType = OPCodeScope.Code)
		{
			if(maskType == OPCodeScope.All) {
				throw new ArgumentOutOfRangeException(nameof(maskType));
			}

			if(maskType == OPCodeScope.None) {
				throw new ArgumentOutOfRangeException(nameof(maskType));
			}

			this.mask = OPCodeFilter.masks[(int) maskType];
			// Pass is stored masked, so Equals, CompareTo and the hash ignore bits below the
			// scope.
			this.pass = code & this.mask;
		}
		/// <summary>
		/// The domain number is shifted into level 1.
		/// </summary>
		public OPCodeFilter(OPDomain domain) : this(CurrentVersion.OPCodeLayout.ShiftToScope((int) domain, 1), OPCodeScope.Domain)
		{
		}

		public OPCodeScope Scope {
			get {
				// The mask must equal a layout mask exactly. Any other mask reports None.
				if(mask == OPCodeFilter.masks[6])
					return OPCodeScope.All;
				else if(mask == OPCodeFilter.masks[5])
					return OPCodeScope.Code;
				else if(mask == OPCodeFilter.masks[4])
					return OPCodeScope.Module;
				else if(mask == OPCodeFilter.masks[3])
					return OPCodeScope.Component;
				else if(mask == OPCodeFilter.masks[2])
					return OPCodeScope.Application;
				else if(mask == OPCodeFilter.masks[1])
					return OPCodeScope.Domain;
				else
					return OPCodeScope.None;
			}
		}

		public uint Value => this.pass;

		public OPCode ToOPCode() {
			if(mask != OPCodeFilter.masks[5])
				throw new InvalidOperationException(Resources.OPCodeFilterToOPCodeError);
			return new OPCode(this.pass);
		}

		#region Implementation of IEquatable<OPCodeFilter>

		public bool Equals(OPCodeFilter other) { return pass == other.pass && mask == other.mask; }

		#endregion

		#region Overrides of ValueType

		/// <summary>Indicates whether this instance and a specified object are equal.</summary>
		/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
		/// <param name="obj">Another object to compare to. </param>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj) { return obj is OPCodeFilter && this.Equals((OPCodeFilter) obj); }

		/// <summary>Returns the hash code for this instance.</summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode() { return this.pass.GetHashCode(); }

		#endregion

		public static bool operator ==(OPCodeFilter self, OPCodeFilter other) { return self.Equals(other); }

		public static bool operator !=(OPCodeFilter self, OPCodeFilter other) { return !self.Equals(other); }

		#region Implementation of IComparable<OPCodeFilter>

		public int CompareTo(OPCodeFilter other)
		{
			int result = this.pass.CompareTo(other.pass);
			if(result == 0)
				result = this.mask.CompareTo(other.mask);
			return result;
		}

		public static bool operator <(OPCodeFilter self, OPCodeFilter other) { return self.CompareTo(other) < 0; }

		public static bool operator >(OPCodeFilter self, OPCodeFilter other) { return self.CompareTo(other) > 0; }

		#endregion

		/// <summary>
		/// The keys "pass" and "mask" must match those written by GetObjectData.
		/// </summary>
		internal OPCodeFilter(SerializationInfo info, StreamingContext context)
		{
			this.pass = info.GetUInt32("pass");
			this.mask = info.GetUInt32("mask");
		}

		#region Implementation of ISerializable

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(info == null) {
				throw new ArgumentNullException(nameof(info));
			}

			info.AddValue("pass", this.pass);
			info.AddValue("mask", this.mask);
		}

		#endregion
	}
}
