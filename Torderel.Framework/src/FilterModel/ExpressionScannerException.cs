using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Exception for expression scanners.
	/// </summary>
	[Serializable]
	public class ExpressionScannerException : FrameworkException
	{
		/// <summary>
		/// These keys name the serialized values; renaming one breaks reading data written with the
		/// old name.
		/// </summary>
		const string NameLineNumber = "LineNumber";
		const string NameColumnNumber = "ColumnNumber";
		const string NameTokenText = "TokenText";
		const string NameTokenType = "TokenType";

		/// <summary>
		/// -1 means that no position was recorded.
		/// </summary>
		int columnNumber = -1;

		int lineNumber = -1;

		TokenType tokenType;

		/// <summary>
		/// Starts as empty rather than null.
		/// </summary>
		string tokenText = "";

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public ExpressionScannerException()
		{
		}

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="message">Exception message.</param>
		public ExpressionScannerException([NotNull] string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="priority">Gibt an, wie hoch die Priorität dieser Exception ist.</param>
		public ExpressionScannerException([NotNull] string message, ExceptionMessagePriority priority)
			: base(message, priority)
		{
		}

		/// <summary>
		/// Initializes a new instance of this class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">Specifies the source and destination of a given serialized stream.</param>
		protected ExpressionScannerException([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			lineNumber = info.GetInt32(NameLineNumber);
			columnNumber = info.GetInt32(NameColumnNumber);
			tokenText = info.GetString(NameTokenText);
			tokenType = (TokenType)info.GetValue(NameTokenType, typeof(TokenType));
		}

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="innerException">Inner exception.</param>
		public ExpressionScannerException([NotNull] string message, [NotNull] Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="priority">Gibt an, wie hoch die Priorität dieser Exception ist.</param>
		/// <param name="innerException">Inner exception.</param>
		public ExpressionScannerException([NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
			: base(message, priority, innerException)
		{
		}

		/// <summary>
		/// Column number
		/// </summary>
		public int ColumnNumber { get { return columnNumber; } set { columnNumber = value; } }

		/// <summary>
		/// Line number
		/// </summary>
		public int LineNumber { get { return lineNumber; } set { lineNumber = value; } }

		/// <summary>
		/// Token text
		/// </summary>
		public string TokenText { get { return tokenText; } set { tokenText = value; } }

		/// <summary>
		/// Token type
		/// </summary>
		public TokenType TokenType { get { return tokenType; } set { tokenType = value; } }

		/// <summary>
		/// See <see cref="ISerializable.GetObjectData" />.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo" /> to populate with data.</param>
		/// <param name="context">The destination (see <see cref="StreamingContext" />) for this serialization.</param>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Checked before base.GetObjectData so a null info fails with this argument name.
			Guard.ArgumentNotNull(info, "info");

			base.GetObjectData(info, context);

			info.AddValue(NameLineNumber, lineNumber);
			info.AddValue(NameColumnNumber, columnNumber);
			info.AddValue(NameTokenText, tokenText, typeof(string));
			info.AddValue(NameTokenType, tokenType, tokenType.GetType());
		}
	}
}
