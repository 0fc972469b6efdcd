namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Contains names of standard interfaces in the TORDEREL data server.
	/// </summary>
	public static class StandardInterfaces
	{
		/// <summary>
		/// Contains the names of the data replication interface.
		/// </summary>
		public static class DataReplication
		{
			/// <summary>
			/// Name of the interface.
			/// </summary>
			public const string InterfaceName = "Torderel.Sdd.Data.ClientInterfaces.IDataReplication";

			/// <summary>
			/// Names of the methods.
			/// </summary>
			public static class Methods
			{
				/// <summary>
				/// Executes a replication task.
				/// </summary>
				public const string Replicate = "Replicate";
			}

			/// <summary>
			/// Names of the parameters.
			/// </summary>
			public static class Parameter
			{
				///<summary>
				/// Name of an element.
				///</summary>
				public const string ElementName = "ElementName";
				
				///<summary>
				/// Filter expression.
				///</summary>
				public const string FilterExpression = "FilterExpression";
				
				///<summary>
				/// Name of the target element.
				///</summary>
				public const string TargetElementName = "TargetElementName";
				
				///<summary>
				///  Contract identifier of the target contract.
				///</summary>
				public const string TargetContract = "TargetContract";
			}
		}

		/// <summary>
		/// Contains the names of the data object access interface.
		/// </summary>
		public static class ObjectAccess
		{
			/// <summary>
			/// Name of the interface.
			/// </summary>
			public const string InterfaceName = "Torderel.Sdd.Data.ClientInterfaces.IDataObjectAccess";

			/// <summary>
			/// Names of the methods.
			/// </summary>
			public static class Methods
			{
				/// <summary>
				/// Reads data.
				/// </summary>
				public const string Read = "Read";

				/// <summary>
				/// Wirtes data.
				/// </summary>
				public const string Write = "Write";
			}

			/// <summary>
			/// Names of the parameters.
			/// </summary>
			public static class Parameter
			{
				///<summary>
				/// Name of an element.
				///</summary>
				public const string ElementName = "ElementName";
				
				///<summary>
				/// Filter expression.
				///</summary>
				public const string FilterExpression = "FilterExpression";
			}
		}

		/// <summary>
		/// Contains the names of the data object collection access interface.
		/// </summary>
		public static class ObjectCollectionAccess
		{
			/// <summary>
			/// Name of the interface.
			/// </summary>
			public const string InterfaceName = "Torderel.Sdd.Data.ClientInterfaces.IDataObjectCollectionAccess";

			/// <summary>
			/// Names of the methods.
			/// </summary>
			public static class Methods
			{
				/// <summary>
				/// Reads data.
				/// </summary>
				public const string Read = "Read";
			}

			/// <summary>
			/// Names of the parameters.
			/// </summary>
			public static class Parameter
			{
				///<summary>
				/// Name of an element.
				///</summary>				
				public const string ElementName = "ElementName";

				///<summary>
				/// Filter expression.
				///</summary>
				public const string FilterExpression = "FilterExpression";
			}
		}
	}
}
