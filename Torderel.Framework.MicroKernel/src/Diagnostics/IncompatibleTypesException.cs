namespace Torderel.Framework.Diagnostics
{
	using global::System;
	using global::System.Runtime.Serialization;

	[Serializable]
	public class IncompatibleTypesException : FrameworkException
	{
		public IncompatibleTypesException()
		{
		}

		/// <summary>
		/// Messages of this type always carry Low priority, unlike the base, which picks Middle for
		/// a non-empty message.
		/// </summary>
		public IncompatibleTypesException([NotNull] string message)
			: base(message, ExceptionMessagePriority.Low)
		{
		}

		public IncompatibleTypesException([NotNull] string message, [NotNull] Exception exception)
			: base(message, ExceptionMessagePriority.Low, exception)
		{
		}

		/// <summary>
		/// Deserialization constructor; without it a serialized instance could not be rebuilt.
		/// </summary>
		protected IncompatibleTypesException([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
