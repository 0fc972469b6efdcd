namespace Torderel.Framework.Diagnostics
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Runtime.Serialization;

	[Serializable]
	[ComVisible(false)]
	public class TracingException : FrameworkException
	{
		public TracingException()
		{
		}

		public TracingException(string message)
			: base(message)
		{
		}

		public TracingException(string message, Exception exception)
			: base(message, exception)
		{
		}

		/// <summary>
		/// Needed so the type can be rebuilt when deserialized; it forwards to the base, which
		/// restores id and priority.
		/// </summary>
		protected TracingException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
