using Torderel.VGS.Core;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace Torderel.VGS.DataContracts
{
	public static class DataCompressor
	{

        /// <summary>
        /// Copies the XML and replaces the text of every element called name with value. The
        /// returned stream stays open and is owned by the reader.
        /// </summary>
        public static XmlReader GetXmlReaderWithReplacedNodeValue(XmlReader reader, string name, string value)
        {
            MemoryStream stream = GetMemoryStreamWithReplacedNodeValue(reader, name, value);
            return XmlReader.Create(stream);
        }

        private static MemoryStream GetMemoryStreamWithReplacedNodeValue(XmlReader reader, string name, string value)
        {
            XmlWriterSettings settings = GetXmlWriterSettings;

            MemoryStream stream = new MemoryStream();

            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                string lastNodeName = string.Empty;

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                            writer.WriteAttributes(reader, true);
                            // Only the last opened element is tracked, so text that follows a
                            // closing child is still credited to that child.
                            lastNodeName = reader.Name;
                            if (reader.IsEmptyElement)
                            {
                                writer.WriteEndElement();
                            }
                            break;
                        case XmlNodeType.Text:
                            writer.WriteString(lastNodeName == name ? value : reader.Value);
                            break;
                        case XmlNodeType.CDATA:
                            writer.WriteCData(lastNodeName == name ? value : reader.Value);
                            break;
                        case XmlNodeType.Comment:
                            writer.WriteComment(reader.Value);
                            break;
                        case XmlNodeType.EndElement:
                            writer.WriteFullEndElement();
                            break;
                        case XmlNodeType.ProcessingInstruction:
                        case XmlNodeType.XmlDeclaration:
                            writer.WriteProcessingInstruction(reader.Name, reader.Value);
                            break;
                        case XmlNodeType.SignificantWhitespace:
                            writer.WriteWhitespace(reader.Value);
                            break;
                    }
                }
            }

            // Rewinds so the reader starts at the beginning.
            stream.Position = 0;
            return stream;
        }

        private static XmlWriterSettings GetXmlWriterSettings
        {
            get
            {
                // A new settings object each time, because an XmlWriter cannot share settings that
                // a caller has changed.
                return new XmlWriterSettings
                {
                    Encoding = new UTF8Encoding(false),
                    OmitXmlDeclaration = true,
                    Indent = true,
                    IndentChars = " ",
                    NewLineChars = Environment.NewLine
                };
            }
        }

		///<summary>
		///Convert XmlReader to string
		///</summary>
		///<param name="xmlReader">compress xmlReader</param>
		///<returns>Compressed string</returns>
		public static string CompressString(XmlReader xmlReader)
		{
			// Errors are logged and an empty string is returned, so the caller cannot tell a
			// failure from empty input.
			try
			{
				if (xmlReader != null)
				{
					StringBuilder sb = new StringBuilder();
					xmlReader.Read();
					while (xmlReader.ReadState == ReadState.Interactive)
					{
						// ReadOuterXml moves on to the next node itself, so the loop does not
						// call Read again.
						sb.AppendLine(xmlReader.ReadOuterXml());
					}

					return CompressString(sb.ToString());
				}
			}
			catch (XmlException exp)
			{
				ExceptionHandler.HandleException(exp);
			}
			catch (InvalidOperationException exp)
			{
				ExceptionHandler.HandleException(exp);
			}
			catch (ArgumentException exp)
			{
				ExceptionHandler.HandleException(exp);
			}

			return string.Empty;
		}

		///<summary>
		///Compress string
		///</summary>
		///<param name="xmlText">compress this string</param>
		///<returns>Compressed string</returns>
		public static string CompressString(string xmlText)
		{
			try
			{
				using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlText)))
				{
					using (var msOutput = new MemoryStream())
					{
						// The gzip stream must be disposed before ToArray so its final block and
						// trailer are written.
						using (var gzipStream = new GZipStream(msOutput, CompressionMode.Compress))
						{
							ms.CopyTo(gzipStream);
						}

						return Convert.ToBase64String(msOutput.ToArray());
					}
				}
			}
			catch (EncoderFallbackException exp)
			{
				ExceptionHandler.HandleException(exp);
			}
			catch (ArgumentException exp)
			{
				ExceptionHandler.HandleException(exp);
			}

			return string.Empty;
		}

		///<summary>
		///Decompress string
		///</summary>
		///<param name="compressedText">decompress this string</param>
		///<returns>Decompressed string</returns>
		public static string DecompressString(string compressedText)
		{
			try
			{
				// Bad Base64 throws a FormatException and corrupt gzip throws an
				// InvalidDataException, and neither is caught here. A null input fails as an
				// ArgumentException, which is caught, and an empty string is returned.
				using (var ms = new MemoryStream(Convert.FromBase64String(compressedText)))
				{
					using (var msOutput = new MemoryStream())
					{
						using (var gzipStream = new GZipStream(ms, CompressionMode.Decompress))
						{
							gzipStream.CopyTo(msOutput);
						}

						return Encoding.UTF8.GetString(msOutput.ToArray());
					}
				}
			}
			catch (DecoderFallbackException exp)
			{
				ExceptionHandler.HandleException(exp);
			}
			catch (ArgumentException exp)
			{
				ExceptionHandler.HandleException(exp);
			}

			return string.Empty;
		}
	}
}
