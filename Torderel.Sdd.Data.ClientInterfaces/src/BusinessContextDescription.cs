using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Provides information about the business context.	
	/// </summary>
	/// <remarks>
	/// Use Torderel.Sdd.ClientInterfaces.ContextInformation class to
	/// obtain this information.
	/// </remarks>
	[System.Serializable]
	public class BusinessContextDescription
	{
		/// <summary>
		/// Constant key under which the origin of ContextInformation (Caller or Fallback) is stored in the custom data dictionary.
		/// </summary>
		public const string KeyOrigin = "Origin";

		private string useCase;
		/// <summary>
		/// Identifies the type of use case the client application is programmed for.
		/// </summary>
		public string UseCase
		{
			get { return useCase; }
			set { useCase = value; }
		}

		private string dataContext;
		/// <summary>
		/// Identifies the data context the client application is operating in.
		/// </summary>
		public string DataContext
		{
			get { return dataContext; }
			set { dataContext = value; }
		}

		/// <summary>
		/// Created with the instance and has no setter, so ToString can read it without a null
		/// check. ContextInformation writes the KeyOrigin entry here.
		/// </summary>
		private Dictionary<string, string> customData = new Dictionary<string, string>();

		/// <summary>
		/// Additional context data set by the caller application.
		/// </summary>
		/// <remarks>
		/// Use this to pass additional data like a workstation identifier or session identifier.
		/// It is recommended to prefix the key with a unique string to avoid name collisions.
		/// </remarks>
		public Dictionary<string, string> CustomData
		{
			get { return this.customData; }
		}
		
		private const string NotInitialized = "BusinessContext -nicht initialisiert-";

		private const string Null = "(null)";

		/// <summary>
		/// Provides a string representation of the current BusinessContextDescription instance.
		/// </summary>
		/// <returns>
		/// String of the formar "UseCase - DataContext", e.g. "Desktop - 1234"
		/// </returns>
		public override string ToString()
		{
			// The short message applies only when both parts are null. A single null part is
			// printed as "(null)" instead.
			if ((this.useCase == null) && (this.dataContext == null)) // Shortcut to give a reasonable message even if some part of the context info could not be retrieved
			{                
				return NotInitialized;
			}

			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture, "{0} - {1}", this.useCase ?? Null, this.dataContext ?? Null);

			string origin = null;
			// Known origins are shortened: UseCase "Desktop", DataContext "1234" and origin Caller
			// give "Desktop - 1234 (C)". Unknown origin values are printed unchanged, and an empty
			// origin is left out.
			if ((this.customData.TryGetValue(KeyOrigin, out origin)) && (!string.IsNullOrEmpty(origin)))
			{
				switch (origin)
				{
					case ContextInformation.OriginCaller:
						origin = ContextInformation.OriginCallerShort;
						break;
					case ContextInformation.OriginFallback:
						origin = ContextInformation.OriginFallbackShort;
						break;
				}
				sb.AppendFormat(CultureInfo.InvariantCulture, " ({0})", origin);
			}

			return sb.ToString();
		}
	}
}
