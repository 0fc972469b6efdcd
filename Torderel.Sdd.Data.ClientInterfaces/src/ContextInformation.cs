using System;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using System.Text;
using System.Threading;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Contains information about the call context.
	///</summary>
	/// <remarks>
	/// Provides a bunch of properties that are filled with meaningful values and a method, CreateCurrent(), that allows to create an instance from the current caller situation.
	///</remarks>
	[System.Serializable]
	public class ContextInformation
	{
        /// <summary>
        /// Each thread sees its own value and starts at null. SetBusinessContext writes it and
        /// GetBusinessContext reads it.
        /// </summary>
        [ThreadStatic]
        internal static BusinessContextDescription threadBusinessContextDescr;

        /// <summary>
        /// Slot name in the logical call context. Logical call-context data flows with remote
        /// calls, so the stored object must stay serializable. The server reads it back through
        /// TryGetCallerBusinessContext.
        /// </summary>
        private const string BusinessContextDescriptionKey = "Torderel.Sdd.BusinessContextDescription";

		/// <summary>
		/// Well-known key to identify ContextInformation as part of the SOAP header.
		///</summary>
		public const string HeaderKey = "Torderel.Sdd.TransferObjects.ContextInformation";

		/// <summary>
		/// Identifies a value set by the ClientInterfaces
		/// </summary>
		internal const string OriginCaller = "Caller";

		/// <summary>
		/// ToString shows this short form in parentheses in place of OriginCaller.
		/// </summary>
		internal const string OriginCallerShort = "C";

		/// <summary>
		/// Identifies a value set by the ClientInterfaces fallback context
		/// </summary>
		internal const string OriginFallback = "Fallback";

		/// <summary>
		/// ToString shows this short form in parentheses in place of OriginFallback.
		/// </summary>
		internal const string OriginFallbackShort = "F";

		/// <summary>
		/// Identifies the fallback data context
		/// </summary>
		internal const string DataContextFallback = "*";

        /// <summary>
        /// Cached per thread, so each thread builds its own fallback instance once, on first use.
        /// </summary>
        [ThreadStatic]
        private static BusinessContextDescription fallback;

		#region Constants
		///<summary>
		/// The gemeinsame Wert im Zusammenhang GetCurrent() als Standardwert benutzt wird.
		///</summary>
		public const string Unknown = "<unknown>";
		
		///<summary>
		/// Der Wert der ProcessId-Eigenschaft, wenn für die Prozess-Eigenschaft kein Wert bestimmt werden kann.
		///</summary>
		public const int ProcessIdUnknown = -1;
		#endregion

		#region Service-Variablen
		/// <summary>
		/// Per-thread cache for GetCurrent. It is also exposed through CurrentClientContext.
		/// </summary>
		[ThreadStatic]
		private static ContextInformation currentClientContext;
		#endregion

		#region Fields
		/// <summary>
		/// These instance fields form the serialized snapshot. The ThreadStatic statics above are
		/// not part of it.
		/// </summary>
		private int processId;
		private string processName;
		private string processMainModuleFileName;

		private string environmentMachineName;
		private string environmentUserDomainName;
		private string environmentUserName;
		
		private string identityAuthenticationType;
		private bool identityIsAuthenticated;
		private string identityName;
		#endregion

		#region Constructors
		/// <summary>
		/// Initialisiert eine neue Instanz der ContextInformation-Klasse.
		///</summary>
		///<returns>Die verfügbaren Standardwerte werden in die Eigenschaften eingetragen.</returns>
		public ContextInformation()
		{
			// Every string starts as Unknown and ProcessId as -1, so a value CreateCurrent cannot
			// read still has a defined value. ExceptionText starts empty so that errors can be
			// appended to it.
			this.environmentMachineName = ContextInformation.Unknown;
			this.environmentUserDomainName = ContextInformation.Unknown;
			this.environmentUserName = ContextInformation.Unknown;
			this.identityAuthenticationType = ContextInformation.Unknown;
			this.identityIsAuthenticated = false;
			this.identityName = ContextInformation.Unknown;
			this.processMainModuleFileName = ContextInformation.Unknown;
			this.processName = ContextInformation.Unknown;
			this.processId = ContextInformation.ProcessIdUnknown;
			this.exceptionText = string.Empty;
		}
		#endregion Constructors

        /// <summary>
        /// Gibt den im aktuellen Thread gesetzten ClientContext wieder zurück
        /// </summary>
        public static BusinessContextDescription GetBusinessContext()
        {
            return ContextInformation.threadBusinessContextDescr;
        }

        /// <summary>
        /// Returns the BusinessContextDescription set by a call to SetBusinessContext
        /// </summary>
        /// <returns>A BusinessContextDescription instance or null</returns>
        /// <remarks>
        /// Returns the BusinessContextDescription set by a call to SetBusinessContext. 
        /// This method is typically called on the server. 
        /// </remarks>
        public static BusinessContextDescription TryGetCallerBusinessContext()
        {
            // Returns null when the slot is empty or holds an object of another type.
            return CallContext.LogicalGetData(BusinessContextDescriptionKey) as BusinessContextDescription;
        }

        /// <summary>
        /// Erlaubt das Setzen des Geschäftskontext explizit. Der Aufruf gilt nur für den aktuellen Thread
        /// </summary>
        public static void SetBusinessContext(BusinessContextDescription description)
        {
            // Null clears this thread's context. Otherwise the Origin entry of the passed instance
            // is overwritten with Caller, which changes the caller's own object.
            if (description != null)
            {
                description.CustomData[BusinessContextDescription.KeyOrigin] = ContextInformation.OriginCaller;
            }
            threadBusinessContextDescr = description;
        }


        /// <summary>
        /// Gets a default BusinessContextDescription that can be used
        /// when no BusinessContextDescription has been set explicitly.
        /// </summary>
        /// <remarks>
        /// Use this property rather than constructing your own fallback information.
        /// It will always return the same shared default instance.
        /// </remarks>
        public static BusinessContextDescription FallbackBusinessContext
        {
            get
            {
                // No lock is taken because the field is per thread and only this thread can see
                // it.
                if (fallback == null)
                {
                    BusinessContextDescription businessContextDescription = new BusinessContextDescription();

                    //Try to get a reasonable default for UseCase
                    try
                    {
                        
                        // The process handle is disposed right after its name is read. If
                        // InvalidOperationException is thrown, UseCase stays null, and ToString
                        // then gives "(null) - * (F)".
                        using (System.Diagnostics.Process p = System.Diagnostics.Process.GetCurrentProcess())
                        {
                            businessContextDescription.UseCase = p.ProcessName;
                        }
                    }
                    catch (System.InvalidOperationException)
                    {
                    }

                    // The "*" data context and the Fallback origin make the fallback visible in
                    // ToString. A process named "MyApp" gives "MyApp - * (F)".
                    businessContextDescription.DataContext = DataContextFallback;
                    businessContextDescription.CustomData[BusinessContextDescription.KeyOrigin] = OriginFallback;

                    fallback = businessContextDescription;
                }

                return fallback;
            }
        }

        /// <summary>
        /// Ensures that a call context is stored in the server thread before a call is passed to a service.
        /// </summary>
        /// <returns>Returns the caller context if one has been set, else the fallback context.</returns>
        public static BusinessContextDescription EnsureBusinessContext()
        {
            // A context set by the caller wins. The fallback is used only when this thread has
            // none.
            BusinessContextDescription bcd = GetBusinessContext();

            if (bcd == null)
            {
                bcd = FallbackBusinessContext;
            }

            // Overwrites any earlier value in the slot. For the fallback, the same cached
            // per-thread instance is stored on every call.
            CallContext.LogicalSetData(BusinessContextDescriptionKey, bcd);

            return bcd;
        }

        /// <summary>
        /// Ensures that the call context is removed from the current thread.
        /// </summary>
        /// <remarks>
        /// Ensures that the caller context is removed from the current thread. 
        /// This method should be called after a service call has finished.
        /// </remarks>
        public static void RemoveBusinessContext()
        {
            // Frees only the logical call-context slot. The per-thread value read by
            // GetBusinessContext is left as it is.
            CallContext.FreeNamedDataSlot(BusinessContextDescriptionKey);
        }

	    #region Statische Methoden
	    ///<summary>
		/// Gibt den verfügbaren aktuellen Kontext wieder zurück.
		///</summary>
		///<returns>Bei wiederholtem Aufruf wird immer dieselbe Instanz zurückgegeben, sofern keine Prozess- oder Identitätsdaten bzw. änderungen festgestellt wurden. Ist letzteres der Fall, wird ein neues Exemplar zurückgegeben.</returns>
		public static ContextInformation GetCurrent()
		{
			#region Prüfen, ob eine neu zu erzeugen Instanz erforderlich ist
			// The cached snapshot is reused only while its tag equals the tag built from the
			// current principal. A change of principal type, authentication or name gives a fresh
			// snapshot. Changes to process or environment data alone do not.
			ContextInformation otherInfo = ContextInformation.currentClientContext;
			if ((otherInfo != null) && (otherInfo.IdentityTag == ContextInformation.CurrentPrincipalIdentityTag))
			{
				return otherInfo; // Identität scheint sich nicht geändert zuhaben
			}
			#endregion

			// Stores the new snapshot as this thread's cache and returns it.
			return ContextInformation.currentClientContext = ContextInformation.CreateCurrent();
		}

		///<summary>
		/// Erzeugt eine neue Instanz von diesem Typ mit den dem Kontext zugehörigen Standardwerten.
		///</summary>
		///<returns>Ist bei einem der beteiligten Standardwerte ein Fehler aufgetreten, wird der zugehörige Fehlertext eingetragen.</returns>
		public static ContextInformation CreateCurrent()
		{	
			// Each source is read in its own try block so that one failure does not stop the rest.
			// The exception text is appended, and the affected fields keep their Unknown defaults.
			ContextInformation result = new ContextInformation();
			// Standardwerte erfassen
			
			// ExceptionText: An ihn werden Fehler angehängt.
			
			// Environment: Nur ist hier ein so großes Wirrwarr an unterschiedlichsten Eigenschaften verfügbar, dass es selbst im nachhinein schwer fällt, herauszufinden, was sie bedeuten.
			// Process: Ist ziemlich eindeutig.
			Process process = null;
			try
			{
				// If this throws, process stays null and the next block is skipped entirely.
				process = Process.GetCurrentProcess();
			}
			catch (Exception ex)
			{
				result.exceptionText += ex.ToString();
				result.exceptionText += Environment.NewLine;
			}
			
			try
			{
				if (process != null)
				{
					result.ProcessId = process.Id;
					result.ProcessName = process.ProcessName;
					// If an exception is thrown from here on, Id and name are already set and are
					// kept, and the file name stays Unknown.
					if (process.MainModule != null)
					{
						result.ProcessMainModuleFileName = process.MainModule.FileName;
					}

					process.Dispose();
				}
			}
			catch (Exception ex)
			{
				result.exceptionText += ex.ToString();
				result.exceptionText += Environment.NewLine;
			}
			
			try
			{
				// If one of these throws, values assigned before it remain and the later ones keep
				// Unknown.
				result.EnvironmentMachineName = Environment.MachineName;
                result.EnvironmentUserDomainName = Environment.UserDomainName;
				result.EnvironmentUserName = Environment.UserName;
			}
			catch (Exception ex)
			{
				result.exceptionText += ex.ToString();
				result.exceptionText += Environment.NewLine;
			}

			try
			{
                // The tag is taken before the principal is inspected so that GetCurrent can later
                // compare it with the live principal.
                result.identityTag = ContextInformation.CurrentPrincipalIdentityTag;
				
				IPrincipal principal = Thread.CurrentPrincipal;
				if (principal != null)
				{
					result.principalTypeName = principal.GetType().Name;
					
					IIdentity identity = principal.Identity;
					if (identity != null)
					{
						result.IdentityAuthenticationType = identity.AuthenticationType;
						result.IdentityIsAuthenticated = identity.IsAuthenticated;
						result.IdentityName = identity.Name;
						result.identityTypeName = identity.GetType().Name;
					}
					else
					{
						result.exceptionText += "Identity null\n";
					}
				}
				else
				{
					result.exceptionText += "Thread.CurrentPrincipal null\n";
				}
			}
			catch (Exception ex)
			{
				result.exceptionText += ex.ToString();
				result.exceptionText += Environment.NewLine;
			}
			
			return result;
		}
		#endregion
		
		#region Accessor-Methoden
        /// <summary>
        /// Returns the value of the important parts that affect permissions on the server.
        /// </summary>
        /// <returns>Ein kaum decodierbarer Schlüssel</returns>
        /// <remarks>Used inside GetCurrent to re-create information.</remarks>
        private static string CurrentPrincipalIdentityTag
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				
				System.Security.Principal.IPrincipal principal = System.Threading.Thread.CurrentPrincipal;
				if (principal != null)
				{
					sb.Append("PRTY=");
					sb.Append(principal.GetType().Name);
					
					System.Security.Principal.IIdentity identity = principal.Identity;
					if (identity != null)
					{
						sb.Append(";IATY=");
						sb.Append(identity.AuthenticationType);
						sb.Append(";IAUT=");
						sb.Append(identity.IsAuthenticated);
						sb.Append(";INAME=");
						sb.Append(identity.Name);
						sb.Append(";ITYP=");
						sb.Append(identity.GetType().Name);
					}
					else
					{
						sb.Append(";IDNT=NULL");
					}
				}
				else
				{
					sb.Append("PRIN=NULL");
				}
				
				return sb.ToString();
			}
		}
		#endregion
		
		///<summary>
		/// Gibt die vom Aufrufer aktuell gesetzte spezifische Instanz zurück.
		///</summary>
		///<remarks>Der Service macht diese Instanz nicht von sich aus verfügbar, sondern eine aufrufende Komponente muss gemäß dem gewünschten Szenario eine Instanz zur Verfügung stellen.</remarks>
		///<returns>Der jeweils im aktuellen Thread gesetzte Wert.</returns>
		public static ContextInformation CurrentClientContext
		{
			get
			{
				// GetCurrent still replaces a value set here if its IdentityTag differs from the
				// current tag. An instance whose IdentityTag was never set is therefore always
				// replaced.
				return ContextInformation.currentClientContext;
			}
			set
			{
				ContextInformation.currentClientContext = value;
			}
		}
		
		///<summary>
		/// Gibt bei Abfrage die Prozess-Id des aktuellen Prozesses zurück oder legt sie fest.
		///</summary>
		///<remarks>Der Wert -1 wird für den Wert verwendet, der zurückgegeben wird, wenn der Prozess nicht bestimmt werden kann.</remarks>
		///<returns>Die numerische Prozess-Id des aktuellen Prozesses oder -1;</returns>
		public int ProcessId
		{
			get
			{
				// Holds -1 (ProcessIdUnknown) when the process could not be read.
				return this.processId;
			}
			set
			{
				this.processId = value;
			}
		}

		/// <summary>
		///  Gibt bei Abfrage den Namen des aktuellen Prozesses zuürck oder legt ihn fest
		///</summary>
		/// <returns>Der Name des Prozesses</returns>
		public string ProcessName
		{
			get
			{
				return this.processName;
			}
			set
			{
				this.processName = value;
			}
		}
		
		///<summary>
		/// Speichert den vollen Dateinamen des ausführbaren Moduls, welches den aufrufenden Prozess ausführt.
		///</summary>
		/// <returns>Eine Zeichenkette, die Speicherort und Namen der ausführbaren Datei enthält.</returns>
		public string ProcessMainModuleFileName
		{
			get
			{
				return this.processMainModuleFileName;
			}
			set
			{
				this.processMainModuleFileName = value;
			}
		}
		
		///<summary>
		/// Gibt bei Abfrage den NetBIOS-Namen des lokalen Computers zurück oder legt ihn fest.
		///</summary>
		///<returns>Der Name des lokalen Computers.</returns>
		public string EnvironmentMachineName
		{
			get
			{
				return this.environmentMachineName;
			}
			set
			{
				this.environmentMachineName = value;
			}
		}

		///<summary>
		/// Gibt bei Abfrage die Netzwerkdomäne für den aktuellen Benutzer zurück oder legt sie fest.
		///</summary>
		///<returns>Der Name der Netzwerkdomäne, in der der aktuelle Benutzer authentifiziert ist.</returns>
		public string EnvironmentUserDomainName
		{
			get
			{
				return this.environmentUserDomainName;
			}
			set
			{
				this.environmentUserDomainName = value;
			}
		}

		///<summary>
		/// Gibt bei Abfrage den Benutzernamen des Benutzers zurück der zurzeit angemeldet ist oder legt ihn fest.
		///</summary>
		///<returns>Der Name des aktuellen Benutzers.</returns>
		public string EnvironmentUserName
		{
			get
			{
				return this.environmentUserName;
			}
			set
			{
				this.environmentUserName = value;
			}
		}
		
		///<summary>
		/// Speichert die Art der Authentifizierung der Identität des Anrufers.
		///</summary>
		/// <returns>Eine Zeichenfolge, die der Name der zur Authentifizierung der Identität verwendeten Authentifizierungsart ist.</returns>
		public string IdentityAuthenticationType
		{
			get
			{
				return this.identityAuthenticationType;
			}
			set
			{
				this.identityAuthenticationType = value;
			}
		}
		
		///<summary>
		/// Speichert einen boolschen Wert, der angibt, ob der Anrufer authentifiziert wurde.
		///</summary>
		///<returns>true, falls der Anrufer authentifiziert wurde, sonst false.</returns>
		public bool IdentityIsAuthenticated
		{
			get
			{
				return this.identityIsAuthenticated;
			}
			set
			{
				this.identityIsAuthenticated = value;
			}
		}
		
		///<summary>
		/// Speichert den Namen des Aufrufers.
		///</summary>
		///<returns>Der Name des Aufrufers.</returns>
		public string IdentityName
		{
			get
			{
				return this.identityName;
			}
			set
			{
				this.identityName = value;
			}
		}
		
		///<summary>
		/// Speichert den Typnamen des Principal-Objekts des Threads, der die Aufrufe ausführt.
		///</summary>
		public string PrincipalTypeName
		{
			get
			{
				return this.principalTypeName;
			}
			set
			{
				this.principalTypeName = value;
			}
		}

		///<summary>
		/// Speichert den Typnamen des Identity-Objekts des Threads, der die Aufrufe ausführt.
		///</summary>
		public string IdentityTypeName
		{
			get
			{
				return this.identityTypeName;
			}
			set
			{
				this.identityTypeName = value;
			}
		}

		private string principalTypeName;
		
		private string identityTypeName;

		///<summary>
		/// Speichert einen eindeutigen Schlüssel und beschreibt somit das Identität des Threads, der die Aufrufe ausführt.
		///</summary>
		public string IdentityTag
		{
			get
			{
				// Set by CreateCurrent from CurrentPrincipalIdentityTag. GetCurrent compares it
				// with an exact string match.
				return this.identityTag;
			}
			set
			{
				this.identityTag = value;
			}
		}
		
		private string identityTag;

		///<summary>
		/// Speichert evtl. beim Erfassen der Kontextinformationen aufgetretene Fehlerinformationen in einem Text.
		///</summary>
		public string ExceptionText
		{
			get
			{
				return this.exceptionText;
			}
			set
			{
				this.exceptionText = value;
			}
		}
		
		/// <summary>
		/// Collects one entry per failure, each followed by a line break. It is empty when every
		/// value was read.
		/// </summary>
		private string exceptionText;
	}
}
