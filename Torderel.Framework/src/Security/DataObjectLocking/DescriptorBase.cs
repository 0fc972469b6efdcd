#define TRACE

namespace Torderel.Framework.Security.DataObjectLocking
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Security;
	using System.Text;

	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Properties;
	using Torderel.Framework.Security;

	/// <summary>
	/// Basisklasse für die typisierte Sicherung von Datenobjekten
	/// </summary>
	[Serializable]
	public abstract class DescriptorBase
	{
		/// <summary>
		/// Rolle der globalen Einträge.
		/// </summary>
		internal const string GlobalEntryRole = "0000";

		/// <summary>
		/// The dataType.
		/// </summary>
		private AuthorizationEntryDataType dataType = AuthorizationEntryDataType.Custom;

		/// <summary>
		/// The derivedFrom.
		/// </summary>
		private AuthorizationEntryDataType derivedFrom;

		/// <summary>
		/// The role.
		/// </summary>
		private string role;

		/// <summary>
		/// The custom.
		/// </summary>
		private List<IComparableSegment> custom;

		/// <summary>
		/// The types.
		/// </summary>
		private List<SegmentDescriptor> types;

		/// <summary>
		/// Gets the Role.
		/// </summary>
		public string Role
		{
			get
			{
				// Null until one of the Init overloads or a derived class sets it. The decoded
				// overload copies it from the descriptor string.
				return this.role;
			}
		}

		/// <summary>
		/// Gets the Types.
		/// </summary>
		public ReadOnlyCollection<SegmentDescriptor> Types
		{
			get
			{
				// Returns a read-only wrapper over the live list, so callers see later changes but
				// cannot add or remove types.
				return this.types.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		///
		/// <param name="index">
		/// The zero-based index of the element to get.
		/// </param>
		///
		/// <returns>
		/// The element at the specified index.
		/// </returns>
		///
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is less than 0.</para>
		/// <para>-or-</para>
		/// <para><paramref name="index"/> is equal to or greater than <see cref="System.Collections.Generic.List{T}.Count" />.</para>
		/// </exception>
		public IComparableSegment this[int index]
		{
			get
			{
				// The index is checked against the built segments. A numeric segment given as
				// blank is skipped by Add, so this count can be lower than Types.Count.
				return this.custom[index];
			}
		}

		/// <summary>
		/// Gets or sets the DataType.
		/// </summary>
		public virtual AuthorizationEntryDataType DataType
		{
			get
			{
				return this.dataType;
			}

			set
			{
				this.dataType = value;
			}
		}

		/// <summary>
		/// Gets or sets the DerivedFrom.
		/// </summary>
		public virtual AuthorizationEntryDataType DerivedFrom
		{
			get
			{
				return this.derivedFrom;
			}

			set
			{
				this.derivedFrom = value;
			}
		}

		/// <summary>
		/// Gets the SegmentCount.
		/// </summary>
		public int SegmentCount
		{
			get
			{
				// Counts only the segments actually held. A whitespace-only numeric value adds no
				// segment, so this can be smaller than the number of declared types.
				return this.custom.Count;
			}
		}

		/// <summary>
		/// Initialisiert diese Instanz mit gegebenen Daten und Typen.
		/// </summary>
		///
		/// <param name="initTypes">
		/// Beschreibung der zu erwartenden Segmente.
		/// </param>
		/// <param name="initRole">
		/// Datenbankbeschreibung.
		/// </param>
		/// <param name="segments">
		/// Zu initialisierende Segmente.
		/// </param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="initTypes"/> ist null.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// Es wird nicht für jedes Element von <paramref name="initTypes"/> ein Segment erwartet.
		/// </exception>
		[ContractAnnotation("initTypes:null => halt")]
		protected void Init([NotNull] SegmentDescriptor[] initTypes, string initRole, params string[] segments)
		{
			// Initialisierung der Rolle
			this.role = initRole;

			// Den Segment-Typ einrichten
			if (initTypes == null)
			{
				string message = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentNullException("initTypes", message);
			}

			// Prüfung der Korrektheit der Argumente
			if (segments.Length != initTypes.Length)
			{
				// Each type takes exactly one segment, in the same order. Add reads the type at
				// the current segment count, so a mismatch here would break that pairing.
				string message = string.Format(CultureInfo.CurrentCulture, Resources.CountMismatch, segments.Length, initTypes.Length);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentException(message, "segments");
			}

			// Types must be set before the loop, because Add looks up this.types by position.
			this.types = new List<SegmentDescriptor>(initTypes);

			// Das eigentlich Segment-Array anlegen.
			this.custom = new List<IComparableSegment>(initTypes.Length);

			// Die Segmente übernehmen
			foreach (string seg in segments)
			{
				// Each Add call uses Types[custom.Count], so the segments are matched to their
				// types strictly in order.
				this.Add(seg);
			}
		}

		/// <summary>
		/// Initialisiert diese Instanz mit gegebenen binären Daten.
		/// </summary>
		///
		/// <param name="initTypes">
		/// Beschreibung der zu erwartenden Segmente.
		/// </param>
		/// <param name="data">
		/// Segmente in binärer Repräsentation (das erste Byte sollte den DataType enthalten).
		/// </param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="initTypes"/> ist null.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// <para><paramref name="initTypes"/> enthält entweder mehr als 4 oder weniger als 1 Element.</para>
		/// <para>Die Darstellung enthält nicht die erwartete Anzahl von Segmente.</para>
		/// </exception>
		///
		/// <exception cref="System.Security.SecurityException">
		/// <paramref name="data"/> ist keine korrekte Darstellung eines <see cref="DescriptorBase" />.
		/// </exception>
		[ContractAnnotation("initTypes:null => halt")]
		protected internal void Init([NotNull] SegmentDescriptor[] initTypes, DescriptorString data)
		{
			try
			{
				if (data == null)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentNullException("data", message);
				}

				if (initTypes == null)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentNullException("initTypes", message);
				}

				// The decoded form allows only one to four segment types. An empty or longer array
				// is rejected before anything is read.
				if (initTypes.Length < 1 || initTypes.Length > 4)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.WrongTypesArray);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentException(message, "initTypes");
				}

				this.role = data.Role;
				this.types = new List<SegmentDescriptor>(initTypes);

				// Diese beiden Bytes wurden bereits ausgelesen,
				// deswegen les Leser an der 8 stehen.
				int readerPosition = 8;
				// Numeric segments read a from/to pair, while alphanumeric segments read one
				// string. Any other segment type reads nothing and adds no segment.
				this.custom = new List<IComparableSegment>(initTypes.Length);

				// Die Segmente auslesen
				foreach (SegmentDescriptor type in initTypes)
				{
					switch (type.Type)
					{
					case SegmentType.Numeric:
						string from;
						string to;

						data.GetFromToValues(ref readerPosition, out from, out to, type.Length);

						this.custom.Add(new NumericSegment(from, to));
						break;
					case SegmentType.Alphanumeric:
						string segment = data.GetString(ref readerPosition);
						// A decoded alphanumeric value must hold at least one character and no
						// more than the declared length. Anything else is treated as corrupt data,
						// not as an argument error.
						if (segment.Length < 1 || segment.Length > type.Length)
						{
							string message = string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData);
							Tracer.Error(Namespace.TraceCategory, message);
							throw new SecurityException(message);
						}

						this.custom.Add(new StringSegment(segment));
						break;
					}
				}

				// Every character must be used up. Trailing data after the last segment makes the
				// whole descriptor invalid.
				if (readerPosition != data.Length)
				{
					string message = string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new SecurityException(message);
				}
			}
			catch (SecurityException e)
			{
				// Security exceptions raised above are logged again here and rethrown unchanged,
				// so they are not wrapped a second time by the general handler below.
				Tracer.Error(Namespace.TraceCategory, e);
				throw;
			}
			catch (OutOfMemoryException)
			{
				// Fatal runtime exceptions pass through unwrapped so they are not reported as bad
				// descriptor data.
				throw;
			}
			catch (AccessViolationException)
			{
				throw;
			}
			catch (System.Runtime.InteropServices.SEHException)
			{
				throw;
			}
			catch (Exception ex)
			{
				// Any other failure while parsing, such as an index or format error, is reported
				// as illegal data and keeps the original exception as the inner one.
				string message = string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData);
				Tracer.Error(Namespace.TraceCategory, message);
				SecurityException exLocal = new SecurityException(message, ex);
				exLocal.CopyNewStartRecommendationExceptionDisplayStyle(ex);
				throw exLocal;
			}
		}

		/// <summary>
		/// Liefert die binäre Repräsentation des Deskriptors.
		/// </summary>
		///
		/// <returns>
		/// Binäre Repräsentation des Deskriptors.
		/// </returns>
		public string GetDescription()
		{
			// The layout is the role, then the data type as two hex digits, then the segment count
			// as two hex digits, then for each segment its type and length as two hex digits each,
			// followed by the value. For example, data type 5 with one numeric segment of length 3
			// gives role + "05" + "01" + type + "0A" + from + to, where 0A is 3 + 3 + 4.
			StringBuilder builder = new StringBuilder();
			builder.Append(this.role);
			builder.Append(string.Format("{0:X2}", (int)this.DataType));
			builder.Append(string.Format("{0:X2}", this.SegmentCount));
			for (int index = 0; index < this.SegmentCount; index++)
			{
				SegmentDescriptor descriptor = this.Types[index];

				builder.Append(string.Format("{0:X2}", (int)descriptor.Type));
				if (descriptor.Type == SegmentType.Numeric)
				{
					var domSeg = this[index] as NumericSegment;
					// The stored length counts both bounds plus four header characters. A length
					// of 3 gives 10, written as "0A".
					builder.Append(string.Format("{0:X2}", (descriptor.Length + descriptor.Length + 4)));
					if (domSeg != null)
					{
						builder.Append(domSeg.From + domSeg.To);
					}
				}
				else if (descriptor.Type == SegmentType.Alphanumeric)
				{
					builder.Append(string.Format("{0:X2}", (descriptor.Length + 4)));
					var domSeg = this[index] as StringSegment;
					// Shorter values are padded with '\0' up to the declared length, so every
					// alphanumeric segment has a fixed width of Length + 4.
					if (descriptor.Length - domSeg.Value.Length > 0)
					{
						builder.Append(domSeg.Value.PadRight(descriptor.Length, '\0'));
					}
					else
					{
						builder.Append(domSeg.Value);
					}
				}
			}

			return builder.ToString();
		}

		/// <summary>
		/// Liefert eine Kontext-freie Repräsentation des <see cref="DescriptorBase"/>.
		/// </summary>
		///
		/// <returns>
		/// Kontext-freie Repräsentation des <see cref="DescriptorBase" />.
		/// </returns>
		public override string ToString()
		{
			return this.GetDescription();
		}

		/// <summary>
		/// Setzt einen neuen Wert in den <see cref="DescriptorBase" /> ein.
		/// </summary>
		///
		/// <param name="descriptorRole">
		/// Role des Deskriptors.
		/// </param>
		///
		/// <param name="segmentsData">
		/// Segmente aus denen der Deskriptor aufgebaut ist.
		/// </param>
		[ContractAnnotation("segmentsData:null => halt")]
		public void SetNewContext(string descriptorRole, [NotNull] params string[] segmentsData)
		{
			if (segmentsData == null)
			{
				string message = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentNullException("segmentsData", message);
			}

			int count = this.types.Count;

			// Prüfung der Korrektheit der Argumente
			if (segmentsData.Length != count)
			{
				string message = string.Format(CultureInfo.CurrentCulture, Resources.CountMismatch, segmentsData.Length, count);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentException(message, "segmentsData");
			}

			this.role = descriptorRole;
			// The segment types stay the same. Only the role and the values are replaced, and the
			// count was checked above so Add stays in step with the types.
			this.custom.Clear();

			// Wenigstens die neuen Daten einlesen
			foreach (string seg in segmentsData)
			{
				this.Add(seg);
			}
		}

		/// <summary>
		/// Prüft auf das Umschließen.
		/// </summary>
		///
		/// <param name="descriptor">
		/// Ein anderer <see cref="DescriptorBase" />.
		/// </param>
		///
		/// <returns>
		/// <c>true</c> wenn dieser <see cref="DescriptorBase" /> den übergebenen umschließt, sonst <c>false</c>.
		/// </returns>
		[ContractAnnotation("descriptor:null => false")]
		public bool Contains(DescriptorBase descriptor)
		{
			if (descriptor == null)
			{
				return false;
			}

			string roleString = DescriptorBase.GlobalEntryRole;

			// A descriptor can only cover another that has at least as many segments. Only this
			// descriptor's segments are compared, so extra trailing segments in the other one are
			// accepted.
			if (descriptor.custom.Count < this.custom.Count)
			{
				return false;
			}

			// A descriptor with the global role may cover a different role, but only when the
			// other descriptor is of the ConsultantClient type or derived from it.
			bool isGlobalRole = roleString.Equals(this.role);

			if (!string.IsNullOrEmpty(descriptor.role) && !string.IsNullOrEmpty(this.role))
			{
				if (!this.role.Equals(descriptor.role) && (!isGlobalRole || descriptor.DataType != AuthorizationEntryDataType.ConsultantClient && descriptor.DerivedFrom != AuthorizationEntryDataType.ConsultantClient))
				{
					return false;
				}
			}
			else
			{
				// If either role is missing, coverage depends on the runtime type instead. The
				// other descriptor must be this type or a subclass of it.
				if (!this.GetType().IsInstanceOfType(descriptor))
				{
					return false;
				}
			}

			for (int i = 0; i < this.custom.Count; i++)
			{
				IComparableSegment thisSeg = this.custom[i];
				IComparableSegment otherSeg = descriptor.custom[i];

				// Every segment at the same position must be covered. One failing segment makes
				// the whole result false.
				if (!thisSeg.Contains(otherSeg))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Fügt ein weiteres Segment hinzu.
		/// </summary>
		///
		/// <param name="keySegment">
		/// Das hinzuzufügende Segment.
		/// </param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="keySegment"/> ist null.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// Das Segment ist zu lang.
		/// </exception>
		private void Add(string keySegment)
		{
			if (keySegment == null)
			{
				string message = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentNullException("keySegment", message);
			}

			int count = this.custom.Count;
			// The target type is taken from the number of segments added so far. Because a blank
			// numeric value adds nothing, the next value is checked against the same type again.
			SegmentType segmentType = this.Types[count].Type;
			switch (segmentType)
			{
			case SegmentType.Numeric:
				// Numeric values must have exactly the declared length. Shorter values must be
				// padded by the caller.
				if (keySegment.Length != this.Types[count].Length)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, keySegment, this.Types[count].Length);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentException(message, "keySegment");
				}

				if (!string.IsNullOrWhiteSpace(keySegment))
				{
					// A value starting with '*' may hold only '*' and spaces. For example, "** "
					// passes and "*12" is rejected.
					if (keySegment.StartsWith("*", StringComparison.OrdinalIgnoreCase))
					{
						char[] allowedChars = new char[2];
						allowedChars[0] = '*';
						allowedChars[1] = ' ';

						if (!string.IsNullOrEmpty(keySegment.TrimStart(allowedChars)))
						{
							string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, keySegment, this.Types[count].Length);
							Tracer.Error(Namespace.TraceCategory, message);
							throw new ArgumentException(message, "keySegment");
						}
					}
					else
					{
						char[] allowedChars = new char[10];
						allowedChars[0] = '0';
						allowedChars[1] = '1';
						allowedChars[2] = '2';
						allowedChars[3] = '3';
						allowedChars[4] = '4';
						allowedChars[5] = '5';
						allowedChars[6] = '6';
						allowedChars[7] = '7';
						allowedChars[8] = '8';
						allowedChars[9] = '9';

						// Otherwise the value must be all digits. Because the length is fixed, a
						// value such as "12 " is rejected.
						if (!string.IsNullOrEmpty(keySegment.TrimStart(allowedChars)))
						{
							string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, keySegment, this.Types[count].Length);
							Tracer.Error(Namespace.TraceCategory, message);
							throw new ArgumentException(message, "keySegment");
						}
					}

					// A single value is stored as a range with equal from and to bounds.
					this.custom.Add(new NumericSegment(keySegment, keySegment));
				}

				break;
			case SegmentType.Alphanumeric:
				// An alphanumeric value may be shorter than the declared length, including empty,
				// but not longer.
				if (keySegment.Length > this.Types[count].Length)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthOutOfRange, keySegment, this.Types[count].Length);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentException(message, "keySegment");
				}

				this.custom.Add(new StringSegment(keySegment));
				break;
			}
		}

		/// <summary>
		/// Stellt sicher, dass der Keysegment zum Deskriptortyp passt.
		/// Wirft eine Exception, falls dies nicht der Fall ist.
		/// </summary>
		///
		/// <param name="index">
		/// Der Index des zu prüfenden Segments.
		/// </param>
		///
		/// <param name="keySegment">
		/// Das zu prüfende Segment.
		/// </param>
		[ContractAnnotation("keySegment:null => halt")]
		protected void ValidateKeySegment(int index, [NotNull] string keySegment)
		{
			if (keySegment == null)
			{
				string message = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
				Tracer.Error(Namespace.TraceCategory, message);
				throw new ArgumentNullException("keySegment", message);
			}

			// This applies the same rules as Add but for a given index, without storing anything.
			// A whitespace-only numeric value passes.
			SegmentType segmentType = this.Types[index].Type;
			switch (segmentType)
			{
			case SegmentType.Numeric:
				if (keySegment.Length != this.Types[index].Length)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, keySegment, this.Types[index].Length);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentException(message, "keySegment");
				}

				if (!string.IsNullOrWhiteSpace(keySegment))
				{
					if (keySegment.StartsWith("*", StringComparison.OrdinalIgnoreCase))
					{
						char[] allowedChars = new char[2];
						allowedChars[0] = '*';
						allowedChars[1] = ' ';

						if (!string.IsNullOrEmpty(keySegment.TrimStart(allowedChars)))
						{
							string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, keySegment, this.Types[index].Length);
							Tracer.Error(Namespace.TraceCategory, message);
							throw new ArgumentException(message, "keySegment");
						}
					}
					else
					{
						char[] allowedChars = new char[10];
						allowedChars[0] = '0';
						allowedChars[1] = '1';
						allowedChars[2] = '2';
						allowedChars[3] = '3';
						allowedChars[4] = '4';
						allowedChars[5] = '5';
						allowedChars[6] = '6';
						allowedChars[7] = '7';
						allowedChars[8] = '8';
						allowedChars[9] = '9';

						if (!string.IsNullOrEmpty(keySegment.TrimStart(allowedChars)))
						{
							string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, keySegment, this.Types[index].Length);
							Tracer.Error(Namespace.TraceCategory, message);
							throw new ArgumentException(message, "keySegment");
						}
					}
				}

				break;
			case SegmentType.Alphanumeric:
				if (keySegment.Length > this.Types[index].Length)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthOutOfRange, keySegment, this.Types[index].Length);
					Tracer.Error(Namespace.TraceCategory, message);
					throw new ArgumentException(message, "keySegment");
				}

				break;
			}
		}
	}
}
