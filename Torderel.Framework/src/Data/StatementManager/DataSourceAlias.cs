using System;
 
namespace Torderel.Framework.Data.StatementManager
{
	/// <summary>
	/// Represents the alias of a data source.
	/// </summary>
	#pragma warning disable 618
	[Serializable]
	#pragma warning restore 618
	public struct DataSourceAlias
	{
		#region instance variables
		private string innerString;
		#endregion

		#region properties
		/// <summary>
		/// Gets the length of the alias.
		/// </summary>
		public int Length
		{
			get
			{
				// default(DataSourceAlias), or an alias converted from null, holds a null string,
				// so this throws NullReferenceException.
				return this.innerString.Length;
			}
		}
		#endregion

		#region conversion operators
		/// <summary>
		/// Converts a data alias to a string.
		/// </summary>
		/// <param name="dataSourceAlias">The data source alias to convert.</param>
		/// <returns>Data source alias as string.</returns>
		public static implicit operator string(DataSourceAlias dataSourceAlias)
		{
			return dataSourceAlias.innerString;
		}

		/// <summary>
		/// Converts a string to a data alias.
		/// </summary>
		/// <param name="dataSourceAlias">The string to convert.</param>
		/// <returns>Data source alias as data source alias.</returns>
		public static implicit operator DataSourceAlias(string dataSourceAlias)
		{
			DataSourceAlias returnvalue = new DataSourceAlias();
			// Null is stored as given and is not rejected here.
			returnvalue.innerString = dataSourceAlias;
			return returnvalue;
		}
		#endregion

		#region methods
		/// <summary>
		/// Compares the values for equality.
		/// </summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns>Returns true if obj is a data source alias with the same value as this object; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			bool returnvalue = false;
			if (obj is DataSourceAlias)
			{
				// ToString on the boxed alias returns its inner string, so this is an ordinal,
				// case-sensitive text comparison; two aliases both holding null are equal.
				returnvalue = (this.innerString == obj.ToString());
			}
			return returnvalue;
		}

		/// <summary>
		/// Gets the hash code of this object.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// Hashes the same text that Equals and == compare, keeping them consistent; throws
			// NullReferenceException when the alias holds null.
			return this.innerString.GetHashCode();
		}

		/// <summary>
		/// Gets the objects value as string.
		/// </summary>
		/// <returns>String representation of this object value.</returns>
		public override string ToString()
		{
			return this.innerString;
		}
		#endregion

		#region operators
		/// <summary>
		/// The equal operator.
		/// </summary>
		/// <param name="obj1">First object to compare.</param>
		/// <param name="obj2">Second object to compare.</param>
		/// <returns>Returns true if both objects are equal.</returns>
		public static bool operator == (DataSourceAlias obj1, DataSourceAlias obj2)
		{
			// Case-sensitive: "Main" and "main" are different aliases.
			return obj1.innerString == obj2.innerString;
		}

		/// <summary>
		/// The not equal operator.
		/// </summary>
		/// <param name="obj1">First object to compare.</param>
		/// <param name="obj2">Second object to compare.</param>
		/// <returns>Returns true if both objects are not equal.</returns>
		public static bool operator != (DataSourceAlias obj1, DataSourceAlias obj2)
		{
			// Defined through == so both operators always agree.
			return !(obj1 == obj2);
		}
		#endregion
	}
}
