namespace Torderel.Framework.RemoteServiceModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Text;
	using Torderel.Framework.Collections;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Diagnostics.Exceptions;
	using Torderel.Framework.RemoteServices.Logging;
	using Torderel.Framework.WorkItemModel;

	using Environment = System.Environment;

	/// <summary>
	/// Fault carrying a RemoteServiceExceptionDetail; id, reason id and request id live in the
	/// detail, so they travel with the fault to the client.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "not all constructors are needed")]
	[Serializable]
	public class RemoteServiceException : FaultException<RemoteServiceExceptionDetail>, IFrameworkException, IKeyedObject, IExceptionCollectionContainer, IFrameworkExceptionSecureMessage
	{
		private const string IdName = "Id";
		private const string PriorityName = "Priority";
		private const string SecureMessageTextName = "SecureMessageText";
		[CanBeNull]
		private Exception innerException;

		[CanBeNull]
		private ICollection<Exception> serverExceptions;

		private IDistributedLogService distributedLogService;

		[CanBeNull]
		private WorkItem workItem;

		public RemoteServiceException()
			: base(new RemoteServiceExceptionDetail(), string.Empty)
		{
			// Empty message gives Low priority; every other id-only constructor defaults to
			// Middle.
			this.Initialize(string.Empty, ExceptionMessagePriority.Low, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, false, null);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText)
		: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			// Priority comes from the message: Middle when it is non-empty, Low when null or
			// empty.
			this.Initialize(message, string.Empty, 0, null, secureMessageText, null);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText,
			Exception innerException)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(message, string.Empty, 0, null, secureMessageText, innerException);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText,
			ExceptionMessagePriority priority)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			// The message reaches only the base constructor, and the id stays empty, so Id later
			// falls back to a hash-based value.
			this.Initialize(string.Empty, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, secureMessageText, null);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText,
			ExceptionMessagePriority priority,
			Exception innerException)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(string.Empty, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, secureMessageText, innerException);
		}

		public RemoteServiceException(
			[NotNull] string id,
			[CanBeNull] string message,
			bool secureMessageText)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(message, id, 0, null, secureMessageText, null);
		}

		public RemoteServiceException(
			[NotNull] string id,
			[CanBeNull] string message,
			bool secureMessageText,
			Exception innerException)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(message, id, 0, null, secureMessageText, innerException);
		}

		public RemoteServiceException(
			[NotNull] string id,
			[CanBeNull] string message,
			bool secureMessageText,
			ExceptionMessagePriority priority)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			// An explicit priority overrides the message-based rule used by the other id
			// constructors.
			this.Initialize(id, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, secureMessageText, null);
		}

		public RemoteServiceException(
			[NotNull] string id,
			[CanBeNull] string message,
			bool secureMessageText,
			ExceptionMessagePriority priority,
			Exception innerException)
			: base(new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(id, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, secureMessageText, innerException);
		}

		public RemoteServiceException([NotNull] string id)
		: base(new RemoteServiceExceptionDetail(), string.Empty)
		{
			this.Initialize(id, ExceptionMessagePriority.Middle, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, false, null);
		}

		public RemoteServiceException(
			[NotNull] string id,
			Exception innerException)
			: base(new RemoteServiceExceptionDetail(), string.Empty)
		{
			this.Initialize(id, ExceptionMessagePriority.Middle, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, false, innerException);
		}

		public RemoteServiceException(
			[NotNull] string id,
			ExceptionMessagePriority priority)
			: base(new RemoteServiceExceptionDetail(), string.Empty)
		{
			this.Initialize(id, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, false, null);
		}

		public RemoteServiceException(
			[NotNull] string id,
			ExceptionMessagePriority priority,
			Exception innerException)
			: base(new RemoteServiceExceptionDetail(), string.Empty)
		{
			this.Initialize(id, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, false, innerException);
		}

		/// <summary>
		/// A null detail is replaced for the base, but Initialize still sees null and takes the
		/// empty-id branch with the host key as Source.
		/// </summary>
		public RemoteServiceException(
			[CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail)
			: base(remoteServiceExceptionDetail ?? new RemoteServiceExceptionDetail(), string.Empty)
		{
			// Empty message gives Low priority even when the detail carries its own priority.
			this.Initialize(string.Empty, false, remoteServiceExceptionDetail, null);
		}

		public RemoteServiceException(
			[CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail,
			Exception innerException)
			: base(remoteServiceExceptionDetail ?? new RemoteServiceExceptionDetail(), string.Empty)
		{
			this.Initialize(string.Empty, false, remoteServiceExceptionDetail, innerException);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText,
			[CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail)
			: base(remoteServiceExceptionDetail ?? new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(message, secureMessageText, remoteServiceExceptionDetail, null);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText,
			[CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail,
			Exception innerException)
			: base(remoteServiceExceptionDetail ?? new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(message, secureMessageText, remoteServiceExceptionDetail, innerException);
		}

		public RemoteServiceException(
					[CanBeNull] string message,
		bool secureMessageText,
		ExceptionMessagePriority priority,
			[CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail)
			: base(remoteServiceExceptionDetail ?? new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			// The detail's Source is set to an empty string here, not the host application key.
			this.Initialize(priority, remoteServiceExceptionDetail, secureMessageText, null);
		}

		public RemoteServiceException(
			[CanBeNull] string message,
			bool secureMessageText,
			ExceptionMessagePriority priority,
			[CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail,
			Exception innerException)
			: base(remoteServiceExceptionDetail ?? new RemoteServiceExceptionDetail(), message ?? string.Empty)
		{
			this.Initialize(priority, remoteServiceExceptionDetail, secureMessageText, innerException);
		}

		/// <summary>
		/// Reads the three values GetObjectData adds; the names must stay in step with IdName,
		/// PriorityName and SecureMessageTextName.
		/// </summary>
		protected RemoteServiceException([NotNull] SerializationInfo info, StreamingContext context)
		: base(info, context)
		{
			Guard.ArgumentNotNull(info, nameof(info));

			this.Id = info.GetString(IdName);
			this.Priority = (ExceptionMessagePriority)info.GetValue(PriorityName, this.Priority.GetType());
			this.SecureMessageText = info.GetBoolean(SecureMessageTextName);
		}

		/// <summary>
		/// Alias of IsSecureMessage; both names read and write the same flag.
		/// </summary>
		public bool SecureMessageText
		{
			get
			{
				return this.IsSecureMessage;
			}

			set
			{
				this.IsSecureMessage = value;
			}
		}

		public bool IsSecureMessage { get; set; }

		public long ReasonId
		{
			get
			{
				return this.Detail.ReasonId;
			}

			set
			{
				this.Detail.ReasonId = value;
			}
		}

		public string RequestId
		{
			get
			{
				return this.Detail.RequestId;
			}

			set
			{
				this.Detail.RequestId = value;
			}
		}

		/// <summary>
		/// Setting a work item also resolves the distributed log service once; a later work item
		/// never replaces a service already found.
		/// </summary>
		[CanBeNull]
		public WorkItem WorkItem
		{
			get
			{
				return this.workItem;
			}

			set
			{
				this.workItem = value;

				if (this.distributedLogService == null && this.workItem != null)
				{
					this.distributedLogService = this.workItem.RemoteServices.Get<IDistributedLogService>();
				}
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Exception is only created but not thrown")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "in exception classes must not exceptions be thrown")]
		public ICollection<Exception> Exceptions
		{
			get
			{
				if (this.innerException != null)
				{
					return new List<Exception> { this.innerException };
				}

				if (this.serverExceptions == null)
				{
					// Any failure while reading the log becomes one communication exception naming
					// the server, so this getter never throws.
					try
					{
						this.serverExceptions = this.GetServerExceptionsFromLogService();
					}
					catch (Exception)
					{
						// Falls back to the local machine name so the message always names a
						// server.
						if (string.IsNullOrEmpty(this.Detail.ServerName))
						{
							this.Detail.ServerName = Environment.MachineName;
						}

						this.serverExceptions = new List<Exception> { new RemoteServiceCommunicationException("SOLVERIA00397", new[] { this.Detail.ServerName }) };
					}
				}

				// May still be null when no work item, log service or request id is available or
				// the log returned no entries.
				return this.serverExceptions;
			}
		}

		public string Id
		{
			get
			{
				// Without a stored id, a hash-based id is made; it is stored only once the
				// exception has been thrown, as TargetSite is set then.
				if (string.IsNullOrEmpty(this.Detail.Id))
				{
					string id = FrameworkExceptionDetails.GetHashCodeBasedId(this);

					if (this.TargetSite != null)
					{
						this.Detail.Id = id;
					}
					else
					{
						return id;
					}
				}

				return this.Detail.Id;
			}

			set
			{
				this.Detail.Id = value;
			}
		}

		public ExceptionMessagePriority Priority { get; set; }

		public string Key
		{
			get { return this.Id; }
		}

		/// <summary>
		/// Writes Id through the getter, so an unthrown exception serializes its hash-based id.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, nameof(info));

			base.GetObjectData(info, context);
			info.AddValue(IdName, this.Id);
			info.AddValue(PriorityName, this.Priority, this.Priority.GetType());
			info.AddValue(SecureMessageTextName, this.SecureMessageText);
		}

		[CanBeNull]
		public Exception InnerException
		{
			get
			{
				return this.innerException;
			}

			private set
			{
				this.innerException = value;
			}
		}

		public override string ToString()
		{
			string toString = base.ToString();
			string newLine = Environment.NewLine;

			// ReasonId is always appended; RequestId only when set.
			if (this.Detail != null)
			{
				toString += newLine;
				toString += "ReasonId: " + this.ReasonId;

				if (this.RequestId != null)
				{
					toString += newLine;
					toString += "RequestId: " + this.RequestId;
				}
			}

			if (this.StackTrace != null)
			{
				toString += newLine;
				toString += this.StackTrace;
			}

			return toString;
		}

		/// <summary>
		/// Leading '#' characters are removed from the id, so "#ABC" is stored as "ABC".
		/// </summary>
		private void Initialize(
			[NotNull] string id,
			ExceptionMessagePriority priority,
			long reasonId,
			string requestId,
			[CanBeNull] Uri helpLink,
			string hostApplicationKey,
			bool secureMessageText,
			[CanBeNull] Exception innerEx)
		{
			// Null id throws here; callers pass string.Empty rather than null when no id is known.
			Guard.ArgumentNotNull(id, nameof(id));

			this.Id = id.TrimStart('#');
			this.Priority = priority;
			this.ReasonId = reasonId;
			this.RequestId = requestId;
			this.SecureMessageText = secureMessageText;
			this.InnerException = innerEx;

			if (helpLink != null)
			{
				this.HelpLink = helpLink.ToString();
			}

			// Source is always overwritten, even with an empty string.
			this.Source = hostApplicationKey;
		}

		private void Initialize(string message, [NotNull] string id, long reasonId, string requestId, bool secureMessageText, [CanBeNull] Exception innerEx)
		{
			ExceptionMessagePriority priority = DeterminePriority(message, null);

			this.Initialize(id, priority, reasonId, requestId, null, HostApplicationKeyHelper.HostApplicationKey, secureMessageText, innerEx);
		}

		private void Initialize(string message, bool secureMessageText, RemoteServiceExceptionDetail remoteServiceExceptionDetail, [CanBeNull] Exception innerEx)
		{
			ExceptionMessagePriority priority = RemoteServiceException.DeterminePriority(message, remoteServiceExceptionDetail);

			this.Initialize(priority, remoteServiceExceptionDetail, secureMessageText, innerEx);
		}

		private void Initialize(ExceptionMessagePriority priority, [CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail, bool secureMessageText, [CanBeNull] Exception innerEx)
		{
			if (remoteServiceExceptionDetail != null)
			{
				this.Initialize(remoteServiceExceptionDetail.Id, priority, remoteServiceExceptionDetail.ReasonId, remoteServiceExceptionDetail.RequestId, remoteServiceExceptionDetail.HelpLink, string.Empty, secureMessageText, innerEx);
			}
			else
			{
				this.Initialize(string.Empty, priority, 0, null, null, HostApplicationKeyHelper.HostApplicationKey, secureMessageText, innerEx);
			}
		}

		/// <summary>
		/// A null or empty message always gives Low; otherwise the detail's integer priority is
		/// cast to the enum, or Middle without a detail.
		/// </summary>
		private static ExceptionMessagePriority DeterminePriority([CanBeNull] string message, [CanBeNull] RemoteServiceExceptionDetail remoteServiceExceptionDetail)
		{
			if (!string.IsNullOrEmpty(message))
			{
				if (remoteServiceExceptionDetail == null)
				{
					return ExceptionMessagePriority.Middle;
				}

				return (ExceptionMessagePriority)Enum.ToObject(
							typeof(ExceptionMessagePriority),
							remoteServiceExceptionDetail.ExceptionMessagePriority);
			}

			return ExceptionMessagePriority.Low;
		}

		[CanBeNull]
		private ICollection<Exception> GetServerExceptionsFromLogService()
		{
			ICollection<Exception> serverExceptions = null;

			// The log is read only with a work item, a resolved log service and a non-empty
			// request id.
			if (this.WorkItem != null
				&& this.distributedLogService != null
				&& !string.IsNullOrEmpty(this.RequestId))
			{
				LogEntryFilter logEntryFilter = new LogEntryFilter { RequestId = this.RequestId, };
				string serverName = this.Detail.ServerName;

				if (string.IsNullOrEmpty(serverName))
				{
					serverName = Environment.MachineName;
				}

				// Entries are filtered by request id on the detail's server, defaulting to the
				// local machine.
				LogEntryResponse logEntryResponse = this.distributedLogService.ReadUsingFilter(serverName, LogPurpose.ErrorAnalysis, logEntryFilter);

				if (logEntryResponse?.LogEntries != null && logEntryResponse.LogEntries.Count > 0)
				{
					this.SetExceptionSourceFromLogInfos(logEntryResponse.LogEntries);
					serverExceptions = BuildExceptionsFromLogInfos(logEntryResponse.LogEntries);
				}
			}

			return serverExceptions;
		}

		/// <summary>
		/// Takes the application key of the first entry only, and only when Source is still blank.
		/// </summary>
		private void SetExceptionSourceFromLogInfos([NotNull] IList<LogEntry> logInfos)
		{
			if (string.IsNullOrWhiteSpace(this.Source))
			{
				string sourceInLogEntry = logInfos[0].ApplicationKey;

				if (!string.IsNullOrWhiteSpace(sourceInLogEntry))
				{
					this.Source = sourceInLogEntry;
				}
			}
		}

		/// <summary>
		/// Each entry's exceptions form a tree; entries with parent ordinal 0 are roots, one result
		/// per root.
		/// </summary>
		[NotNull]
		private static ICollection<Exception> BuildExceptionsFromLogInfos(
			[NotNull] IList<LogEntry> logInfos)
		{
			ICollection<Exception> serverExceptions = new List<Exception>();

			foreach (LogEntry logEntry in logInfos
				.Where(loginfo => loginfo.ExceptionsInformation != null
					&& loginfo.ExceptionsInformation.Length > 0))
			{
				List<LogEntryExceptionInformation> exceptionInformations = new List<LogEntryExceptionInformation>(logEntry.ExceptionsInformation);

				foreach (LogEntryExceptionInformation logEntryExceptionInformation in exceptionInformations.FindAll(x => x.ParentOrdinalNumber == 0))
				{
					serverExceptions.Add(RemoteServiceException.BuildExceptionFromExceptionInformations(logEntryExceptionInformation, exceptionInformations));
				}
			}

			return serverExceptions;
		}

		/// <summary>
		/// One child becomes a plain inner exception; several become an aggregate, in sibling-chain
		/// order.
		/// </summary>
		[NotNull]
		private static Exception BuildExceptionFromExceptionInformations(
			[NotNull] LogEntryExceptionInformation logEntryExceptionInformation,
			[NotNull] List<LogEntryExceptionInformation> exceptionInformations)
		{
			List<LogEntryExceptionInformation> firstChild = exceptionInformations.FindAll(x => x.ParentOrdinalNumber == logEntryExceptionInformation.OrdinalNumber);

			int firstChildCount = firstChild.Count;

			if (firstChildCount <= 1)
			{
				Exception innerException = null;

				if (firstChildCount == 1)
				{
					innerException = RemoteServiceException.BuildExceptionFromExceptionInformations(firstChild[0], exceptionInformations);
				}

				return new RemoteServiceServerException(
									logEntryExceptionInformation.Id ?? string.Empty,
									logEntryExceptionInformation.ExceptionType,
									logEntryExceptionInformation.Message,
									logEntryExceptionInformation.Source,
									logEntryExceptionInformation.StackTrace,
									logEntryExceptionInformation.Priority,
									innerException);
			}

			List<Exception> innerExceptions = new List<Exception>(firstChildCount);

			// Children are chained by PreviousSiblingOrdinalNumber starting at 0; a child not
			// reachable from that chain is skipped, and a cycle would loop forever.
			LogEntryExceptionInformation nextChild = firstChild.Find(x => x.PreviousSiblingOrdinalNumber == 0);
			while (nextChild != null)
			{
				innerExceptions.Add(RemoteServiceException.BuildExceptionFromExceptionInformations(nextChild, exceptionInformations));
				int previousSiblingOrdinal = nextChild.OrdinalNumber;

				nextChild = firstChild.Find(x => x.PreviousSiblingOrdinalNumber == previousSiblingOrdinal);
			}

			return new RemoteServiceServerAggregateException(
								logEntryExceptionInformation.Id ?? string.Empty,
								logEntryExceptionInformation.ExceptionType,
								logEntryExceptionInformation.Message,
								logEntryExceptionInformation.Source,
								logEntryExceptionInformation.StackTrace,
								logEntryExceptionInformation.Priority,
								innerExceptions);
		}
	}
}
