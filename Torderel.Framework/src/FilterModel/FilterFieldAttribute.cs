using System;
using System.Text;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Zeigt eine Filter-Spalte an.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class FilterFieldAttribute : Attribute
	{
		#region Constants

		/// <summary>
		/// Separator for the operator names in AllowedCompareOperatorsString.
		/// </summary>
		const char Semicolon = ';';

		#endregion

		#region Fields, Properties
		bool isFilterable = true;

		/// <summary>
		/// Settable from attribute syntax; Default is the instance with all fields left at their
		/// defaults.
		/// </summary>
		string name;
		/// <summary>
		/// Default value for this attribute instance
		/// </summary>
		public static readonly FilterFieldAttribute Default = new FilterFieldAttribute();

		/// <summary>
		/// Ob die Spalte filterbar ist.
		/// </summary>
		public bool IsFilterable { get { return isFilterable; } set { isFilterable = value; } }

		/// <summary>
		/// Name.
		/// </summary>
		public string Name { get { return name; } set { name = value; } }

		string displayName;
		/// <summary>
		/// The display name.
		/// </summary>
		public string DisplayName { get { return displayName; } set { displayName = value; } }

		string dataName;
		/// <summary>
		/// Data name.
		/// </summary>
		public string DataName { get { return dataName; } set { dataName = value; } }

		string[] allowedCompareOperators;
		/// <summary>
		/// Allowed compare operators.
		/// </summary>
		public string AllowedCompareOperatorsString
		{
			// Returns the names joined with ';' and no trailing separator, e.g. {"Equal","Like"}
			// gives "Equal;Like".
			get
			{
				if (allowedCompareOperators == null)
				{
					// Null here means no restriction was set, which differs from an empty list.
					return null;
				}
				// Starting capacity is the length of "SmallerEqual" plus one, times the count; it
				// is only a size hint.
				var result = new StringBuilder((CompareOperator.NameSmallerEqual.Length + 1) * allowedCompareOperators.Length);
				for (int i = 0; i < allowedCompareOperators.Length; i++)
				{
					result.Append(allowedCompareOperators[i]);
					if (i + 1 < allowedCompareOperators.Length)
					{
						result.Append(Semicolon);
					}
				}
				return result.ToString();
			}
			set
			{
				if (value == null)
				{
					allowedCompareOperators = null;
					return;
				}
				// An empty string gives an empty array, not {""}, which Split would return.
				if (value.Length == 0)
				{
					allowedCompareOperators = new string[0];
					return;
				}

				// Empty parts from ";;" stay as empty strings, and the names are not checked
				// against CompareOperator.
				allowedCompareOperators = value.Split(Semicolon);
				for (int i = 0; i < allowedCompareOperators.Length; i++)
				{
					// Trims spaces around the parts so "Equal; Like" works.
					allowedCompareOperators[i] = allowedCompareOperators[i].Trim();
				}
			}
		}

		bool isMacro;
		/// <summary>
		/// Ob es sich um ein Makro handelt.
		/// </summary>
		public bool IsMacro { get { return isMacro; } set { isMacro = value; } }

		bool isUsableOnce;
		/// <summary>
		/// Ob die Teilfilterung für diese Spalte nur einmal verwendbar ist.
		/// </summary>
		public bool IsUsableOnce { get { return isUsableOnce; } set { isUsableOnce = value; } }
		#endregion

		/// <summary>
		/// Allowed compare operators.
		/// </summary>
		/// <returns>string array.</returns>
		public string[] GetAllowedCompareOperators()
		{
			// Returns the internal array itself, so changes by the caller affect this attribute.
			return allowedCompareOperators;
		}
	}
}
