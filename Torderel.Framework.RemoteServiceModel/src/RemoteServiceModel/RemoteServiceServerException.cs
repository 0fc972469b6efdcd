namespace Torderel.Framework.RemoteServiceModel
{
	using System;
	using System.Runtime.Serialization;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Diagnostics.Exceptions;

	/// <summary>
	/// Reprints an exception thrown on server
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
	[Serializable]
	public class RemoteServiceServerException : FrameworkException
	{
		/// <summary>
		/// Serialization keys; the deserializing constructor and GetObjectData must use the same
		/// names.
		/// </summary>
		private const string OriginalTypeName = "OriginalType";
		private const string StackTraceName = "StackTrace";

		public RemoteServiceServerException() => this.Initialize(null, null, null);

		/// <summary>
		/// Rebuilt from a log entry; the original type is kept as text since the server type may
		/// not exist on the client.
		/// </summary>
		public RemoteServiceServerException(
			string id,
			string originalType,
			string message,
			string source,
			string stackTrace,
			ExceptionMessagePriority priority)
			: base(id, message, priority) => this.Initialize(originalType, source, stackTrace);

		public RemoteServiceServerException(
			string id,
			string originalType,
			string message,
			string source,
			string stackTrace,
			ExceptionMessagePriority priority,
			Exception innerException)
			: base(id, message, priority, innerException) => this.Initialize(originalType, source, stackTrace);

		protected RemoteServiceServerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Guard.ArgumentNotNull(info, nameof(info));

			this.OriginalType = info.GetString(OriginalTypeName);
			// Restored into the settable StackTrace property, which hides the base
			// Exception.StackTrace.
			this.StackTrace = info.GetString(StackTraceName);
		}

		/// <summary>
		/// Hides Exception.StackTrace so the server's stack text can be set; code typed as
		/// Exception still sees the base value.
		/// </summary>
		public string StackTrace { get; set; }

		public string OriginalType { get; set; }

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, nameof(info));

			base.GetObjectData(info, context);
			info.AddValue(OriginalTypeName, this.OriginalType);
			info.AddValue(StackTraceName, this.StackTrace);
		}

		private void Initialize(string originalType, string source, string stackTrace)
		{
			this.OriginalType = originalType;
			this.Source = source;
			this.StackTrace = stackTrace;
		}
	}
}
