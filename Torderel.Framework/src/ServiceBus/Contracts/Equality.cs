namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Sammelt das Ergebnis mehrerer Gleichheitsvergleiche.
	/// </summary>
	internal class Equality
	{
		private bool equal = true;

		/// <summary>
		/// Liefert das gesammelte Ergebnis der Vergleiche.
		/// </summary>
		/// <param name="equality"></param>
		public static implicit operator bool( Equality equality )
		{
			if ( equality == null )
			{
				throw new ArgumentNullException( "equality" );
			}
			return equality.equal;
		}

		/// <summary>
		/// Vergleicht zwei Werte, solange bisher alle Vergleiche gleich waren.
		/// </summary>
		internal void Check<T>( T x, T y )
		{
			// Once one comparison has failed, later ones are skipped, so the result stays false
			// whatever follows.
			if ( !this.equal )
			{
				return;
			}
			// Same reference, or both null, counts as equal without calling the comparer.
			if ( ReferenceEquals( x, y ) )
			{
				return;
			}
			// The default comparer uses the type's own Equals, so reference types without an
			// override compare by identity.
			this.equal &= GetComparer<T>().Equals( x, y );
		}

		private static IEqualityComparer<T> GetComparer<T>()
		{
			return EqualityComparer<T>.Default;
		}

		/// <summary>
		/// Textdarstellung des Ergebnisses.
		/// </summary>
		public override string ToString()
		{
			return "Equal=" + this.equal.ToString();
		}
	}
}
