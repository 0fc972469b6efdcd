namespace Torderel.Framework.Diagnostics
{
	using global::System;
	using global::System.Reflection;
	using global::System.Runtime.Serialization;
	using global::System.Security.Permissions;
	using global::Torderel.Framework.Collections;
	using global::Torderel.Framework.Diagnostics.Exceptions;

	/// <summary>
	/// Carries an id (a leading '#' stripped) and a message priority; every constructor attaches
	/// extra diagnostic details to Data.
	/// </summary>
	[Serializable]
	public class FrameworkException : Exception, IFrameworkException, ISerializable, IKeyedObject, IFormattable, IFrameworkExceptionSecureMessage
	{
		private const string IdName = "Id";
		private const string PriorityName = "Priority";
		private const string IsSecureMessageName = "IsSecureMessage";
		private ExceptionMessagePriority priority;

		public IFrameworkException AsFrameworkException => this;

		private string id = string.Empty;

		public FrameworkException()
		{
			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException([NotNull] string message)
			: base(message)
		{
			// Priority stays at its default value for a null or empty message; only a real message
			// raises it to Middle.
			if (!string.IsNullOrEmpty(message))
			{
				this.priority = ExceptionMessagePriority.Middle;
			}

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException([NotNull] string message, ExceptionMessagePriority priority)
			: base(message)
		{
			this.priority = priority;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		protected FrameworkException([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Guard.ArgumentNotNull(info, nameof(info));

			// Id and priority are read back under the same names GetObjectData writes, so the two
			// must stay in step.
			this.id = info.GetString(IdName);
			this.priority = (ExceptionMessagePriority)info.GetValue(PriorityName, this.priority.GetType());

			// The secure-message flag may be absent from data written before it was stored.
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == IsSecureMessageName && entry.Value is bool isSecureMessage)
				{
					this.IsSecureMessage = isSecureMessage;
				}
			}
		}

		public FrameworkException([NotNull] string message, [CanBeNull] Exception innerException)
			: base(message, innerException)
		{
			if (!string.IsNullOrEmpty(message))
			{
				this.priority = ExceptionMessagePriority.Middle;
			}

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException([NotNull] string message, ExceptionMessagePriority priority, [CanBeNull] Exception innerException)
			: base(message, innerException)
		{
			this.priority = priority;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}


		public FrameworkException([NotNull] string id, [NotNull] string message)
			: base(message)
		{
			Guard.ArgumentNotNull(id, nameof(id));

			// Leading '#' characters are removed, so "#42" and "42" give the same id; an empty
			// result still falls back to a generated id in Id.
			id = id.TrimStart('#');

			if (!string.IsNullOrEmpty(message))
			{
				this.priority = ExceptionMessagePriority.Middle;
			}

			this.id = id;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority)
			: base(message)
		{
			Guard.ArgumentNotNull(id, nameof(id));

			id = id.TrimStart('#');

			this.priority = priority;

			this.id = id;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException([NotNull] string id, [NotNull] string message, [CanBeNull] Exception innerException)
			: base(message, innerException)
		{
			Guard.ArgumentNotNull(id, nameof(id));

			id = id.TrimStart('#');

			if (!string.IsNullOrEmpty(message))
			{
				this.priority = ExceptionMessagePriority.Middle;
			}

			this.id = id;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [CanBeNull] Exception innerException)
			: base(message, innerException)
		{
			Guard.ArgumentNotNull(id, nameof(id));

			id = id.TrimStart('#');

			this.priority = priority;

			this.id = id;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		/// <summary>
		/// Chains to the parameterless constructor, which already added the diagnostic details, so
		/// this body does not add them again.
		/// </summary>
		public FrameworkException(ExceptionMessagePriority priority, [NotNull] string id)
			: this()
		{
			Guard.ArgumentNotNull(id, nameof(id));

			id = id.TrimStart('#');

			this.priority = priority;
			this.id = id;
		}

		public FrameworkException([NotNull] Exception innerException, [NotNull] string id)
			: base(string.Empty, innerException)
		{
			Guard.ArgumentNotNull(id, nameof(id));

			id = id.TrimStart('#');

			// With an empty message the priority is still set to Middle here, unlike the message
			// constructors.
			this.priority = ExceptionMessagePriority.Middle;

			this.id = id;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public FrameworkException(ExceptionMessagePriority priority, [NotNull] string id, [NotNull] Exception innerException)
			: base(string.Empty, innerException)
		{
			Guard.ArgumentNotNull(id, nameof(id));

			id = id.TrimStart('#');

			this.priority = priority;

			this.id = id;

			FrameworkExceptionDetails.AddExtraDiagnosticInformationToExceptionData(this);
		}

		public ExceptionMessagePriority Priority
		{
			get => this.priority;
			set => this.priority = value;
		}

		public string Id
		{
			get
			{
				// A missing id is derived from the hash code; it is cached only once a target site
				// exists, so an unthrown exception may report a different id each time.
				if (string.IsNullOrEmpty(this.id))
				{
					string id = FrameworkExceptionDetails.GetHashCodeBasedId(this);
					// only cache the generated id if the exception has been thrown; catching the exception and
					// throwing it somewhere else would change the ID otherwise
					if (FrameworkExceptionDetails.SafeGetTargetSite(this) != null)
					{
						this.id = id;
					}
					else
					{
						return id;
					}
				}

				return this.id;
			}

			set
			{
				// Null or empty values are stored as is, which makes the getter generate an id
				// again.
				if (!string.IsNullOrEmpty(value))
				{
					value = value.TrimStart('#');
				}

				this.id = value;
			}
		}


		public IFormattable AsFormattable => this;

		protected string Key => this.Id;
		string IFormattable.ToString(string format, IFormatProvider formatProvider)
		{
			return this.ToString(format, formatProvider);
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, nameof(info));

			base.GetObjectData(info, context);

			// The raw field is written, not Id, so a generated id that was never cached is not
			// serialized.
			info.AddValue(IdName, this.id);
			info.AddValue(PriorityName, this.priority, this.priority.GetType());
			info.AddValue(IsSecureMessageName, this.IsSecureMessage);
		}

		string IKeyedObject.Key => this.Id;

		protected virtual string ToString(string format, IFormatProvider formatProvider)
		{
			// "SOLVERIATrace" returns the full details text; any other format, including null, falls
			// back to ToString().
			if (format == "SOLVERIATrace")
			{
				return FrameworkExceptionDetails.GetAllDetails(new ExceptionTraceAndSendInformation { Exception = this });
			}

			return this.ToString();
		}

		public bool IsSecureMessage { get; set; }
	}
}
