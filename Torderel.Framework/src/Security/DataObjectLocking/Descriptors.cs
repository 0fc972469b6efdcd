using System;
using System.Globalization;

using Torderel.Framework.Properties;

// The descriptors the DescriptorFactory registers for the built-in NUKO data types. Each
// descriptor fixes the segments of its data type: numeric segments hold digit ranges (from/to,
// "*" for all), alphanumeric segments one value. Consultant numbers have 7 digits, client,
// employee and company numbers 5 (as the GlobalClientDescriptor's client), years 4 digits and
// application (component) ids 8 characters.
namespace Torderel.Framework.Security.DataObjectLocking
{
	/// <summary>
	/// A consultant (one numeric segment of 7 digits).
	/// </summary>
	[Serializable]
	public sealed class ConsultantDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 7)
		};

		public ConsultantDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ConsultantDescriptor(string role, string consultant)
		{
			Init(types, role, consultant);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.Consultant; }
		}
	}

	/// <summary>
	/// A client of a consultant (consultant 7 digits, client 5 digits).
	/// </summary>
	[Serializable]
	public sealed class ConsultantClientDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 7),
			new SegmentDescriptor(SegmentType.Numeric, 5)
		};

		public ConsultantClientDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ConsultantClientDescriptor(string role, string consultant, string client)
		{
			Init(types, role, consultant, client);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.ConsultantClient; }
		}
	}

	/// <summary>
	/// An employee of a consultant's client (consultant 7, client 5, employee 5 digits).
	/// </summary>
	[Serializable]
	public sealed class ConsultantClientEmployeeDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 7),
			new SegmentDescriptor(SegmentType.Numeric, 5),
			new SegmentDescriptor(SegmentType.Numeric, 5)
		};

		public ConsultantClientEmployeeDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ConsultantClientEmployeeDescriptor(string role, string consultant, string client, string employee)
		{
			Init(types, role, consultant, client, employee);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.ConsultantClientEmployee; }
		}
	}

	/// <summary>
	/// A year of a consultant's client (consultant 7, client 5, year 4 digits).
	/// </summary>
	[Serializable]
	public sealed class ConsultantClientYearDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 7),
			new SegmentDescriptor(SegmentType.Numeric, 5),
			new SegmentDescriptor(SegmentType.Numeric, 4)
		};

		public ConsultantClientYearDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ConsultantClientYearDescriptor(string role, string consultant, string client, string year)
		{
			Init(types, role, consultant, client, year);
		}

		public ConsultantClientYearDescriptor(string role, int consultant, int client, int year)
		{
			Init(types, role,
				string.Format(CultureInfo.InvariantCulture, "{0:d7}", consultant),
				string.Format(CultureInfo.InvariantCulture, "{0:d5}", client),
				string.Format(CultureInfo.InvariantCulture, "{0:d4}", year));
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.ConsultantClientYear; }
		}
	}

	/// <summary>
	/// An application of a consultant's client (consultant 7, client 5 digits, application id 8
	/// characters).
	/// </summary>
	[Serializable]
	public sealed class ConsultantClientApplicationDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 7),
			new SegmentDescriptor(SegmentType.Numeric, 5),
			new SegmentDescriptor(SegmentType.Alphanumeric, 8)
		};

		public ConsultantClientApplicationDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ConsultantClientApplicationDescriptor(string role, string consultant, string client, string application)
		{
			Init(types, role, consultant, client, application);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.ConsultantClientApplication; }
		}
	}

	/// <summary>
	/// The base data of a consultant's client (consultant 7, client 5 digits).
	/// </summary>
	[Serializable]
	public sealed class ConsultantClientBaseDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 7),
			new SegmentDescriptor(SegmentType.Numeric, 5)
		};

		public ConsultantClientBaseDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ConsultantClientBaseDescriptor(string role, string consultant, string client)
		{
			Init(types, role, consultant, client);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.ConsultantClientBase; }
		}
	}

	/// <summary>
	/// A company (one numeric segment of 5 digits).
	/// </summary>
	[Serializable]
	public sealed class CompanyDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Numeric, 5)
		};

		public CompanyDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public CompanyDescriptor(string role, string company)
		{
			Init(types, role, company);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.Company; }
		}
	}

	/// <summary>
	/// An application (one alphanumeric segment, the 8 character component id).
	/// </summary>
	[Serializable]
	public sealed class ApplicationDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Alphanumeric, 8)
		};

		public ApplicationDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public ApplicationDescriptor(string role, string application)
		{
			Init(types, role, application);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.Application; }
		}
	}

	/// <summary>
	/// Free text (one alphanumeric segment; the two hex digit length field allows at most 251
	/// characters).
	/// </summary>
	[Serializable]
	public sealed class StringDescriptor : DescriptorBase
	{
		static readonly SegmentDescriptor[] types = new[]
		{
			new SegmentDescriptor(SegmentType.Alphanumeric, 251)
		};

		public StringDescriptor(DescriptorString data)
		{
			Init(types, data);
		}

		public StringDescriptor(string role, string value)
		{
			Init(types, role, value);
		}

		public override AuthorizationEntryDataType DataType
		{
			get { return AuthorizationEntryDataType.String; }
		}
	}

	/// <summary>
	/// A descriptor of data type Custom whose role has no registered descriptor: its segments are
	/// taken from the segment headers of the data itself.
	/// </summary>
	[Serializable]
	public sealed class UniversalCustomDescriptor : DescriptorBase
	{
		public UniversalCustomDescriptor(char[] data)
		{
			DescriptorString descriptorString = new DescriptorString(data);
			Init(ReadSegmentTypes(data, descriptorString.ItemCount), descriptorString);
		}

		/// <summary>
		/// Reads type and length of each segment: a numeric segment's length field covers the four
		/// header characters and both bounds, an alphanumeric one's the header and the value.
		/// </summary>
		private static SegmentDescriptor[] ReadSegmentTypes(char[] data, int itemCount)
		{
			string text = new string(data);
			var types = new SegmentDescriptor[itemCount];
			int position = DescriptorString.PrefixLength;
			for (int index = 0; index < itemCount; index++)
			{
				if (text.Length < position + 4)
				{
					throw new System.Security.SecurityException(LocalizableResources.NukoIllegalData);
				}
				var segmentType = (SegmentType)Convert.ToInt32(text.Substring(position, 2), 16);
				int length = Convert.ToInt32(text.Substring(position + 2, 2), 16);
				int valueLength = length - 4;
				types[index] = segmentType == SegmentType.Numeric
					? new SegmentDescriptor(SegmentType.Numeric, valueLength / 2)
					: new SegmentDescriptor(segmentType, valueLength);
				position += length;
			}
			return types;
		}
	}
}
