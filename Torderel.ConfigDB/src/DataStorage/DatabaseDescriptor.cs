using System;
using System.Globalization;

using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Interfaces;

namespace Torderel.ConfigDB.DataStorage
{
	/// <summary>
	/// Names one store: exactly one of the four kind flags is set, and Name holds the server name,
	/// machine name, user name or central server.
	/// </summary>
	internal class DatabaseDescriptor
	{
		#region Constructors (2)

		protected DatabaseDescriptor()
		{
		}

		#endregion Constructors

		#region Methods (5) 

		// Public Methods (5) 

		public string SerializeToOutprocString()
		{
			// Wire form is "KIND;name". If several flags were set, the last matching check wins
			// the kind prefix.
			string sCdbType = string.Empty;

			if (IsCdbCentralConfiguration) sCdbType = InternalVirtualCentralConfigurationServerName;
			if (IsCdbMachine) sCdbType = "CDB_MACHINE";
			if (IsCdbUser) sCdbType = "CDB_USER";
			if (IsCdbServer) sCdbType = "CDB_SERVER";

			sCdbType += ";" + m_Name;
			return sCdbType;
		}

		public bool IsEqualNameTo(string name2Check)
		{
			return (Name.Equals(name2Check, StringComparison.OrdinalIgnoreCase));
		}

		public static DatabaseDescriptor CreateFromSerializedOutprocString(string ser)
		{
			// A name containing ';' splits into more than two parts and is rejected, so server
			// names must not contain it.
			string[] sArray = ser.Split(';');
			if (sArray.Length != 2)
			{
				throw new InvalidProgramException("Falsches Format im DatabaseDescriptor");
			}

			DatabaseDescriptor dd = new DatabaseDescriptor();

			switch (sArray[0])
			{
				// Only central and server descriptors carry the name across; machine and user
				// descriptors come back with a null Name.
				case InternalVirtualCentralConfigurationServerName:
					dd.m_cdbCentralConfiguration = true;
					dd.m_Name = sArray[1];
					break;

				case "CDB_MACHINE":
					dd.m_cdbMachine = true;
					break;

				case "CDB_USER":
					dd.m_cdbUser = true;
					break;

				case "CDB_SERVER":
					dd.m_cdbServer = true;
					dd.m_Name = sArray[1];
					break;

				default:
					throw new InvalidProgramException("Unbekanntes Format im DatabaseDescriptor");
			}

			return dd;
		}

		public override string ToString()
		{
			if (IsCdbCentralConfiguration) return InternalVirtualCentralConfigurationServerName;

			if (IsCdbMachine) return "CDB_MACHINE";

			if (IsCdbUser) return "CDB_USER";

			if (IsCdbServer) return String.Format(CultureInfo.InvariantCulture, "CDB_SERVER({0})", Name);

			return "??? UNKNOWN ???";
		}

		/// <summary>
		/// Kind flags must match; the name is compared, ignoring case, only for server descriptors,
		/// so two machine descriptors are equal whatever their names.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;

			DatabaseDescriptor dd = obj as DatabaseDescriptor;
			if (dd == null) return false;

			if (IsCdbMachine != dd.IsCdbMachine) return false;
			if (IsCdbUser != dd.IsCdbUser) return false;
			if (IsCdbCentralConfiguration != dd.IsCdbCentralConfiguration) return false;

			// Name is dereferenced here, so a server descriptor must have a non-null Name.
			if (IsCdbServer && !Name.Equals(dd.Name, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// The name is upper-cased before hashing so that names differing only in case hash
			// alike, consistent with the case-insensitive name comparison.
			int retval = IsCdbMachine.GetHashCode() + IsCdbUser.GetHashCode() + IsCdbCentralConfiguration.GetHashCode();
			if (IsCdbServer && m_Name != null)
			{
				retval += m_Name.ToUpperInvariant().GetHashCode();
			}

			return retval;
		}

		#endregion Methods

		#region Properties (5) 

		public string Name
		{
			get { return m_Name; }
		}

		public bool IsCdbServer
		{
			get { return m_cdbServer; }
		}

		public bool IsCdbUser
		{
			get { return m_cdbUser; }
		}

		public bool IsCdbMachine
		{
			get { return m_cdbMachine; }
		}

		public bool IsCdbCentralConfiguration
		{
			get { return m_cdbCentralConfiguration; }
		}

		#endregion Properties

		#region Inernal-Methods (12) 

		public const string InternalVirtualCentralConfigurationServerName = "$$CCS";

		public static DatabaseDescriptor CreateCdbMachineOrServerDescriptor(string ServerNameOrLocal)
		{
			DatabaseDescriptor retval;

			// Null or empty means the local machine; anything else is treated as a server name.
			if (String.IsNullOrEmpty(ServerNameOrLocal))
			{
				retval = new DatabaseDescriptor();
				retval.m_cdbMachine = true;
				retval.m_Name = SystemHelpers.MachineNameCached.ToUpperInvariant();
			}
			else
				retval = CreateCdbServerDescriptor(ServerNameOrLocal);


			return retval;
		}

		public static DatabaseDescriptor CreateCdbCentralConfigurationDescriptor()
		{
			DatabaseDescriptor retval = new DatabaseDescriptor();
			FillInCdbCentralConfigurationDescriptor(retval);

			return retval;
		}

		protected static void FillInCdbCentralConfigurationDescriptor(DatabaseDescriptor inOutDescriptor)
		{		
			inOutDescriptor.m_cdbCentralConfiguration = true;
			inOutDescriptor.m_Name = InternalVirtualCentralConfigurationServerName;

			// This overwrites the virtual name just set, so Name ends up as the configured central
			// server, not "$$CCS".
			inOutDescriptor.m_Name = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
		}
		public static DatabaseDescriptor CreateCdbMachineDescriptor()
		{
			DatabaseDescriptor retval = new DatabaseDescriptor();
			retval.m_cdbMachine = true;
			retval.m_Name = SystemHelpers.MachineNameCached.ToUpperInvariant();

			return retval;
		}

		public static DatabaseDescriptor CreateCdbUserDescriptor()
		{
			DatabaseDescriptor retval = new DatabaseDescriptor();
			retval.m_cdbUser = true;
			retval.m_Name = Environment.UserName;

			return retval;
		}

		public static DatabaseDescriptor CreateCdbServerDescriptor(string sServerName)
		{
			DatabaseDescriptor retval;
			// The virtual central name, in any casing, is mapped to a central descriptor instead
			// of a server one.
			if (sServerName == InternalVirtualCentralConfigurationServerName || sServerName.Equals(InternalVirtualCentralConfigurationServerName, StringComparison.OrdinalIgnoreCase))
			{
				retval = CreateCdbCentralConfigurationDescriptor();
			}
			else
			{
				retval = new DatabaseDescriptor();
				retval.m_cdbServer = true;
				retval.m_Name = sServerName;
			}
			return retval;
		}

		#endregion Inernal-Methods (3) 

		#region Fields (5) 

		protected bool m_cdbUser;
		protected bool m_cdbMachine;
		protected bool m_cdbServer;
		protected bool m_cdbCentralConfiguration;
		protected string m_Name;

		#endregion Fields
	}
}
