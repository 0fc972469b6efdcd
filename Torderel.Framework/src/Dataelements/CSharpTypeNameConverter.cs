using System;
using System.Collections.Generic;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Turns the C# name of a type as written in data element settings ("int", "decimal?",
	/// "DBNull", "System.DateTime") into the framework type.
	/// </summary>
	internal static class CSharpTypeNameConverter
	{
		private static readonly Dictionary<string, Type> Keywords = new Dictionary<string, Type>(StringComparer.Ordinal)
		{
			{ "bool", typeof(bool) },
			{ "byte", typeof(byte) },
			{ "sbyte", typeof(sbyte) },
			{ "char", typeof(char) },
			{ "decimal", typeof(decimal) },
			{ "double", typeof(double) },
			{ "float", typeof(float) },
			{ "int", typeof(int) },
			{ "uint", typeof(uint) },
			{ "long", typeof(long) },
			{ "ulong", typeof(ulong) },
			{ "short", typeof(short) },
			{ "ushort", typeof(ushort) },
			{ "object", typeof(object) },
			{ "string", typeof(string) },
			{ "DateTime", typeof(DateTime) },
			{ "Guid", typeof(Guid) },
			{ "TimeSpan", typeof(TimeSpan) },
			{ "DBNull", typeof(DBNull) },
		};

		/// <summary>
		/// The type for the name; a trailing '?' gives the nullable type. Names that are no C#
		/// keyword are looked up as type names (e.g. "System.DateTime"). Throws for unknown names.
		/// </summary>
		public static Type GetDotNetFrameworkType(string typeName)
		{
			if (typeName == null)
			{
				throw new ArgumentNullException("typeName");
			}

			string name = typeName.Trim();
			if (name.EndsWith("?", StringComparison.Ordinal))
			{
				return typeof(Nullable<>).MakeGenericType(GetDotNetFrameworkType(name.Substring(0, name.Length - 1)));
			}

			Type type;
			if (Keywords.TryGetValue(name, out type))
			{
				return type;
			}
			return Type.GetType(name, true);
		}
	}

	/// <summary>
	/// The name the value type converter compares the preferred values mode with.
	/// </summary>
	internal static class DefaultBoolean
	{
		public const PreferredValuesMode True = PreferredValuesMode.Yes;
	}
}
