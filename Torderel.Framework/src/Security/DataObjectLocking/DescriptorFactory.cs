#define TRACE

namespace Torderel.Framework.Security.DataObjectLocking
{
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Properties;

	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Security;
	using Torderel.Framework.Security;

	/// <summary>
	/// Repräsentiert eine Repository aller zur Datensicherung relevanten Deskriptoren
	/// </summary>
	public sealed class DescriptorFactory
	{
		/// <summary>
		/// Die einzige Instanz des Repositorys.
		/// </summary>
		private static readonly DescriptorFactory instance = new DescriptorFactory();

		/// <summary>
		/// Ein Wörterbuch zur Suche nach notwendigen Deskriptortypen.
		/// </summary>
		private readonly Dictionary<DescriptorKey, Type> registeredTypes = new Dictionary<DescriptorKey, Type>();

		/// <summary>
		/// Ein Cache zur Verwaltung des "Neue Komponenten wurden hinzugefügt"-Wissens.
		/// </summary>
		private readonly HashSet<string> updatedComponents = new HashSet<string>();

		/// <summary>
		/// Für synchronen Zugriff.
		/// </summary>
		private readonly object lockObject = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="DescriptorFactory"/> class.
		/// </summary>
		private DescriptorFactory()
		{
			this.Register(AuthorizationEntryDataType.Consultant, typeof(ConsultantDescriptor), null);
			this.Register(AuthorizationEntryDataType.GlobalClient, typeof(GlobalClientDescriptor), null);
			this.Register(AuthorizationEntryDataType.ConsultantClient, typeof(ConsultantClientDescriptor), null);
			this.Register(AuthorizationEntryDataType.ConsultantClientEmployee, typeof(ConsultantClientEmployeeDescriptor), null);
			this.Register(AuthorizationEntryDataType.ConsultantClientYear, typeof(ConsultantClientYearDescriptor), null);
			this.Register(AuthorizationEntryDataType.ConsultantClientApplication, typeof(ConsultantClientApplicationDescriptor), null);
			this.Register(AuthorizationEntryDataType.ConsultantClientBase, typeof(ConsultantClientBaseDescriptor), null);
			this.Register(AuthorizationEntryDataType.Company, typeof(CompanyDescriptor), null);
			this.Register(AuthorizationEntryDataType.Application, typeof(ApplicationDescriptor), null);
			this.Register(AuthorizationEntryDataType.String, typeof(StringDescriptor), null);
		}

		/// <summary>
		/// Gets the Instance.
		/// </summary>
		[NotNull]
		public static DescriptorFactory Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// Liefert einen Deskriptor aus den übergebenen Binärdaten.
		/// </summary>
		///
		/// <param name="data">Deskriptor als Datenarray.</param>
		/// <param name="role">Datengruppe, damit der zu verwendende Deskriptor ermittelt werden kann.</param>
		/// <param name="componentId">Serveranwendungs-ID, damit der zu verwendende Deskriptor ermittelt werden kann.</param>
		///
		/// <returns>
		/// Der aus den Binärdaten erzeugte Deskriptor.
		/// </returns>
		///
		/// <exception cref="System.Security.SecurityException">
		/// Es ist kein Deskriptor unter dieser ID registriert.
		/// </exception>
		[NotNull]
		public DescriptorBase Create(char[] data, string role, string componentId)
		{
			// Den Header rekapitulieren.
			DescriptorString header = new DescriptorString(data);
			AuthorizationEntryDataType inputType = header.DataType;

			DescriptorKey typeKey;
			if (inputType == AuthorizationEntryDataType.Custom)
			{
				// Only Custom entries are looked up by role and component. All built-in data types
				// share one key per type, and the role is ignored.
				typeKey = new DescriptorKey(inputType, role, componentId);
			}
			else
			{
				typeKey = new DescriptorKey(inputType, null, null);
			}

			Type customType = null;
			// The dictionary is read under the same lock that Register and Unregister use to
			// change it.
			lock (this.lockObject)
			{
				// Wenn diese Rolle noch überhaupt nicht in der Liste bekannt ist und dessen Daten sind vom Typ "CustomSingle" oder "CustomMulti", dann versuche die Rollenbasisklasse zu finden
				if (!this.registeredTypes.TryGetValue(typeKey, out customType))
				{
					if (inputType == AuthorizationEntryDataType.Custom)
					{
						// A Custom type with no registered role falls back to the universal
						// descriptor. For any other type, a missing registration leads to an
						// exception below.
						customType = typeof(UniversalCustomDescriptor);
					}
				}
			}

			if (customType == null)
			{
				string message = string.Format(CultureInfo.CurrentCulture, LocalizableResources.NotRegistered, typeKey);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new SecurityException(message);
			}

			if (customType == typeof(UniversalCustomDescriptor))
			{
				// The universal descriptor is built from the raw characters, not from the parsed
				// header.
				return new UniversalCustomDescriptor(data);
			}

			// The built-in types are created directly. Only types registered later go through the
			// reflection path at the end.
			if (customType == typeof(ConsultantDescriptor))
			{
				return new ConsultantDescriptor(header);
			}

			if (customType == typeof(GlobalClientDescriptor))
			{
				return new GlobalClientDescriptor(header);
			}

			if (customType == typeof(ConsultantClientDescriptor))
			{
				return new ConsultantClientDescriptor(header);
			}

			if (customType == typeof(ConsultantClientEmployeeDescriptor))
			{
				return new ConsultantClientEmployeeDescriptor(header);
			}

			if (customType == typeof(ConsultantClientYearDescriptor))
			{
				return new ConsultantClientYearDescriptor(header);
			}

			if (customType == typeof(ConsultantClientApplicationDescriptor))
			{
				return new ConsultantClientApplicationDescriptor(header);
			}

			if (customType == typeof(ConsultantClientBaseDescriptor))
			{
				return new ConsultantClientBaseDescriptor(header);
			}

			if (customType == typeof(CompanyDescriptor))
			{
				return new CompanyDescriptor(header);
			}

			if (customType == typeof(ApplicationDescriptor))
			{
				return new ApplicationDescriptor(header);
			}

			if (customType == typeof(StringDescriptor))
			{
				return new StringDescriptor(header);
			}

			// Register has already checked that a constructor taking a DescriptorString exists, so
			// this call should find it.
			return (DescriptorBase)Activator.CreateInstance(customType, header);
		}

		/// <summary>
		/// Meldet einen Deskriptortyp am Repository an.
		/// </summary>
		///
		/// <param name="dataType">
		/// Datentyp des zu registrierenden Deskriptors.
		/// </param>
		///
		/// <param name="customDataDescriptionType">
		/// Deskriptortyp.
		/// </param>
		///
		/// <param name="role">
		/// Rollenname der Anwendung.
		/// </param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="customDataDescriptionType"/> ist null.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// <para><paramref name="customDataDescriptionType"/> ist nicht vom Typ <see cref="DescriptorBase" />.</para>
		/// <para>-oder-</para>
		/// <para><paramref name="customDataDescriptionType"/> hat keinen passenden Konstruktor.</para>
		/// </exception>
		///
		/// <exception cref="System.Security.SecurityException">
		/// Es ist bereits ein anderer Deskriptortyp für diesen Customtyp registriert.
		/// </exception>
		[ContractAnnotation("customDataDescriptionType:null => halt")]
		public void Register(AuthorizationEntryDataType dataType, [NotNull] Type customDataDescriptionType, string role)
		{
			if (customDataDescriptionType == null)
			{
				string message = string.Format(CultureInfo.CurrentCulture, LocalizableResources.DataLockNotSupported, customDataDescriptionType);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentNullException("customDataDescriptionType", message);
			}

			if (!customDataDescriptionType.IsSubclassOf(typeof(DescriptorBase)))
			{
				string message = string.Format(
					CultureInfo.CurrentCulture,
					LocalizableResources.NotSubclass,
					customDataDescriptionType,
					typeof(DescriptorBase));

				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentException(message, "customDataDescriptionType");
			}

			// The constructor with a DescriptorString argument is required because Create calls it
			// through reflection.
			var constructorInfo = customDataDescriptionType.GetConstructor(
				new[]
				{ typeof(DescriptorString) });

			if (constructorInfo == null)
			{
				string message = string.Format(
					CultureInfo.CurrentCulture,
					LocalizableResources.WrongConstructor,
					customDataDescriptionType);

				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentException(message, "customDataDescriptionType");
			}

			string roleString = "";
			string componentId = "";
			if (role != null)
			{
				// SplittHalt in den Komponenten-Teil und den "normalen" Role-Teil < OLD >
				string[] roleData = role.Split('#');
				if (roleData.Length > 1)
				{
					componentId = roleData[0];
					roleString = roleData[1];
				}
				else if (roleData.Length == 1)
				{
					roleString = roleData[0];
				}
			}

			DescriptorKey typeKey;
			if (dataType == AuthorizationEntryDataType.Custom)
			{
				typeKey = new DescriptorKey(dataType, roleString, componentId);
			}
			else
			{
				typeKey = new DescriptorKey(dataType, null, null);
			}

			lock (this.lockObject)
			{
				try
				{
					// The component is logged only when the type is newly added. A repeated
					// registration throws before reaching this line.
					this.registeredTypes.Add(typeKey, customDataDescriptionType);

					// Hier wird mitgeloggt, welche Server-Anwendung sich eine neue Rolle hinzugefügt hat.
					// Dies dient nur dazu, am Dispatcher einen alten Performance-Hack zu verbessern.
					this.updatedComponents.Add(componentId);
				}
				catch (ArgumentException ex)
				{
					Type customType;
					if (this.registeredTypes.TryGetValue(typeKey, out customType))
					{
						// Registering the same type again for the same key is ignored. Only a
						// different type for an existing key is rejected.
						if (customType != customDataDescriptionType)
						{
							SecurityException exception = new SecurityException(
								string.Format(CultureInfo.CurrentCulture, "Für <{0}> wurde bereits der Typ <{1}> registriert.", role, customType),
								ex);
							Tracer.Error(Namespace.TraceCategory, exception);
							throw exception;
						}
					}
					else
					{
						// Wenn es nicht von einem zweifachen Eintrag kommt, dann eine Exception weiterwerfen, sonst ist ok
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wirft einen Deskriptortyp aus dem Repository hinaus.
		/// </summary>
		///
		/// <param name="dataType">
		/// Datentyp des zu deregistrierenden Deskriptors.
		/// </param>
		///
		/// <param name="role">
		/// Rollenname der Serveranwendung.
		/// </param>
		public void Unregister(AuthorizationEntryDataType dataType, string role)
		{
			string roleString = "";
			string componentId = "";
			if (role != null)
			{
				// SplittHalt in den Komponenten-Teil und den "normalen" Role-Teil < OLD >
				string[] roleData = role.Split('#');
				if (roleData.Length > 1)
				{
					componentId = roleData[0];
					roleString = roleData[1];
				}
				else if (roleData.Length == 1)
				{
					roleString = roleData[0];
				}
			}

			DescriptorKey typeKey;
			if (dataType == AuthorizationEntryDataType.Custom)
			{
				typeKey = new DescriptorKey(dataType, roleString, componentId);
			}
			else
			{
				typeKey = new DescriptorKey(dataType, null, null);
			}

			// Wenn die Rolle nicht in der Liste enthalten ist
			lock (this.lockObject)
			{
				// let remove die Standardbehandlung ausführen, denn eigenlich kann es nur das passende
				// Element in der Liste geben, dadurch das wir simpel equal prüfen und die Componente
				// noch richtig mit abfragen
				this.registeredTypes.Remove(typeKey);

				// Hier wird mitgeloggt, welche Serveranwendung sich etwas vom Nutzerkonto genommen hat
				// Dies dient nur dazu, am Dispatcher einen alten Performance-Hack zu verbessern.
				this.updatedComponents.Add(componentId);
			}
		}

		/// <summary>
		/// Prüft, ob eine bestimmte Serveranwendung sich in der letzten Zeit am Repository einer Rolle
		/// angemeldet hat. Die Prüfung erfolgt asynchrone und hat nur formalen Charakter. Dies
		/// funktioniert solange die Serveranwendung exklusiv für eine Rolle verwendet wird.
		///
		/// ACHTUNG! Dies ist nur noch als zusätzliche Sicherung vorhanden, da eigentlich die
		/// neuen Informationen der Komponenten über den Anmeldemechanismus der Anwendungsrolle über die
		/// Datasecurity-Ebene an den Dispatcher mit weitergegeben wird. Hier kann man zusätzlich noch
		/// prüfen, dass es dann nicht stillschweigend "vergessen" wurde.
		/// </summary>
		///
		/// <param name="componentId">
		/// Die ID der entsprechenden Serveranwendung.
		/// </param>
		///
		/// <returns>
		/// <c>true</c> wenn die Serveranwendung sich neu an der Rolle angemeldet hat, sonst <c>false</c>.
		/// </returns>
		public bool IsComponentUpdated(string componentId)
		{
			bool registeredComponentNewRoles;

			// Reading the flag also clears it, so the first call after a change returns true and
			// later calls return false. This call takes the same lock as Register and Unregister.
			lock (this.lockObject)
			{
				registeredComponentNewRoles = this.updatedComponents.Remove(componentId);
			}

			return registeredComponentNewRoles;
		}

		/// <summary>
		/// Schlüssel für die Suche nach registrierten Deskriptortypen.
		/// </summary>
		private sealed class DescriptorKey : IComparable
		{
			/// <summary>
			/// The dataType.
			/// </summary>
			private readonly AuthorizationEntryDataType dataType;

			/// <summary>
			/// The role.
			/// </summary>
			private readonly string role;

			/// <summary>
			/// The componentId.
			/// </summary>
			private readonly string componentId;

			/// <summary>
			/// Initializes a new instance of the <see cref="DescriptorKey"/> class.
			/// </summary>
			///
			/// <param name="dataType">
			/// Datentyp des Deskriptors.
			/// </param>
			/// <param name="role">
			/// Rollenname.
			/// </param>
			/// <param name="componentId">
			/// ID der Serveranwendung.
			/// </param>
			public DescriptorKey(AuthorizationEntryDataType dataType, string role, string componentId)
			{
				this.dataType = dataType;
				this.role = role;
				this.componentId = componentId;
			}

			/// <summary>
			/// Determines whether the specified <see cref="object"/> is equal to the
			/// current <see cref="object"/>.
			/// </summary>
			///
			/// <param name="obj">
			/// The <see cref="object"/> to compare with the current <see cref="object"/>.
			/// </param>
			///
			/// <returns>
			/// <c>true</c> if the specified <see cref="object"/> is equal to the current
			/// <see cref="object"/>; otherwise, <c>false</c>.
			/// </returns>
			public override bool Equals(object obj)
			{
				if (!(obj is DescriptorKey))
				{
					return false;
				}

				return ((IComparable)this).CompareTo(obj) == 0;
			}

			/// <summary>
			/// Serves as a hash function for a particular type.
			/// </summary>
			///
			/// <returns>
			/// A hash code for the current <see cref="T:System.Object"/>.
			/// </returns>
			public override int GetHashCode()
			{
				// The hash is based on the formatted text, so a null part and an empty part hash
				// differently even though CompareTo treats them as equal.
				return this.ToString().GetHashCode();
			}

			/// <summary>
			/// Returns a <see cref="System.String" /> that represents this instance.
			/// </summary>
			/// <returns>
			/// A <see cref="System.String" /> that represents this instance.
			/// </returns>
			public override string ToString()
			{
				return string.Format(
					CultureInfo.CurrentCulture,
					"Component Id {0}, Role {1}, Datatype {2}",
					this.componentId,
					this.role,
					this.dataType);
			}

			/// <summary>
			/// Vergleicht die aktuelle Instanz mit einem anderen Objekt desselben Typs und gibt eine Ganzzahl
			/// mit Vorzeichen zurück, die angibt, ob die aktuelle Instanz in der Sortierreihenfolge vor oder
			/// hinter dem anderen Objekt bzw. an derselben Stelle steht.
			/// </summary>
			///
			/// <param name="obj">
			/// Das zu vergleichende Objekt.
			/// </param>
			///
			/// <returns>
			/// <para>Ein Wert, der kleiner als Nulll ist, bedeutet, dass diese Instanz vor <paramref name="obj"/> in der Sortierreihenfolge steht.</para>
			/// <para>Zero bedeutet, dass diese Instanz und <paramref name="obj"/> in der Sortierfolge an derselben Stelle stehen.</para>
			/// <para>Ein Wert größer igli Null bedeutet, dass diese Instanz hinter  <paramref name="obj"/> in der Sortierfolge steht.</para>
			/// </returns>
			///
			/// <exception cref="System.ArgumentException">
			/// <paramref name="obj"/> ist kein Objekt des gleichen Typs wie diese Instanz.
			/// </exception>
			int IComparable.CompareTo(object obj)
			{
				var other = obj as DescriptorKey;
				if (other == null)
				{
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Argument, typeof(DescriptorKey), obj == null ? string.Empty : obj.GetType().ToString()), "obj");
				}

				// The parts are compared in order: data type, then role, then component. Null and
				// empty strings count as equal only when both sides are null or empty.
				int result = other.dataType.CompareTo(this.dataType);

				if (result == 0)
				{
					if (string.IsNullOrEmpty(other.role) && string.IsNullOrEmpty(this.role))
					{
						result = 0;
					}
					else
					{
						result = string.Compare(other.role, this.role, StringComparison.Ordinal);
					}

					if (result == 0)
					{
						if (string.IsNullOrEmpty(other.componentId) && string.IsNullOrEmpty(this.componentId))
						{
							result = 0;
						}
						else
						{
							result = string.Compare(other.componentId, this.componentId, StringComparison.Ordinal);
						}
					}
				}

				return result;
			}
		}
	}
}
