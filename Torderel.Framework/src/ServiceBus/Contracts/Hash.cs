namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Collections;
	using System.Globalization;

	/// <summary>
	/// Verknüpft die Hashwerte mehrerer Objekte.
	/// </summary>
	internal class Hash
	{
		private const int maxEnumerationDepth = 10;

		private int hash = 180150000;

		/// <summary>
		/// Liefert den verknüpften Hashwert.
		/// </summary>
		/// <param name="aggregateHash"></param>
		public static implicit operator int( Hash aggregateHash )
		{
			if ( aggregateHash == null )
			{
				throw new ArgumentNullException( "aggregateHash" );
			}
			return aggregateHash.hash;
		}

		/// <summary>
		/// Verknüpft den Hashwert des Objekts; bei Aufzählungen die der ersten Elemente.
		/// </summary>
		/// <param name="x"></param>
		public void XOR( object x )
		{
			if ( x == null )
			{
				return;
			}

			// Strings are IEnumerable too, so a string is hashed character by character rather
			// than by its own hash code.
			IEnumerable enumerable = x as IEnumerable;
			if ( enumerable != null )
			{
				int count = 0;
				foreach ( object item in enumerable )
				{
					this.XOR( item );
					count++;
					// Only the first ten items of each enumeration are mixed in; nested
					// enumerations each get their own count of ten.
					if ( count >= maxEnumerationDepth )
					{
						return;
					}
				}
			}
			else
			{
				// XOR is order independent and cancels duplicates: equal values added twice leave
				// the hash unchanged.
				this.hash ^= x.GetHashCode();
			}
		}

		/// <summary>
		/// Textdarstellung des Hashwerts.
		/// </summary>
		public override string ToString()
		{
			return "Hash=" + this.hash.ToString( CultureInfo.InvariantCulture );
		}
	}
}
