namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;
	using System;
	using System.Text;
	using System.Globalization;

    /// <summary>
    /// Representation of the content of a file.
    /// </summary>
    [DataContract(Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01")]
	[DsbKnownType]
	public class FileContent : BusinessObject
	{
		/// <summary>
		/// Max length for one content size.
		/// </summary>
		public const int MaxContentLength = 1048576;
		private const char SplitChar = ';';

		/// <summary>
		/// Gets the content as byte[] and sets the content as string.
		/// </summary>
		public byte[] Content
		{
			// Content is derived from ContentString on every read; only ContentString is
			// serialized.
			get
			{
				if ( string.IsNullOrEmpty( this.ContentString ) )
				{
					return null;
				}

				string[] temp = this.ContentString.Split( SplitChar );
				// Every byte is followed by a separator, so the last split part is always empty
				// and is skipped. Example: "1;2;" splits into three parts and yields two bytes.
				int length = temp.Length > 0 ? temp.Length - 1 : 0;
				byte[] result = new byte[length];

				for ( int i = 0; i < length; i++ )
				{
					// Parsing uses the current culture while writing uses the default number
					// format; a string without trailing separator silently drops its last value.
					result[i] = byte.Parse( temp[i], CultureInfo.CurrentCulture );
				}

				return result;
			}

			set
			{
				if ( value != null )
				{
					StringBuilder stringBuilder = new StringBuilder();
					foreach ( byte oneValue in value )
					{
						// Each byte is written as decimal digits, for example 200 becomes "200;",
						// so the text is up to four times the byte count.
						stringBuilder.Append( oneValue );
						stringBuilder.Append( SplitChar );
					}
					this.ContentString = stringBuilder.ToString();
				}
				else
				{
					this.ContentString = null;
				}
			}
		}

		/// <summary>
		/// Gets or sets the whole content as string.
		/// </summary>
		[DataMember]
		public string ContentString
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a flag to show, whether the file content is end of file or not.
		/// </summary>
		[DataMember]
		public bool IsEndOfFile
		{
			get;
			set;
		}
	}
}
