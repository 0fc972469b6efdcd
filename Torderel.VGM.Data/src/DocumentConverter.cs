using System.IO;
using Torderel.Framework.PlugInModel;

namespace Torderel.VGM.Data
{
	[Service(typeof(IDocumentConverter))]
	public class DocumentConverter : IDocumentConverter
	{
		/// <summary>
		/// Liest Dokumentinhalt aus.
		/// </summary>
		/// <param name="sourcePath">Pfad des auszulesenen Dokuments</param>
		/// <returns>eingelesenes Dokument</returns>
		public byte[] ToByteArray(string sourcePath)
		{
			byte[] bin = null;
			if (File.Exists(sourcePath))
			{
				bin = File.ReadAllBytes(sourcePath);
			}

			// bin is null only when the file did not exist, so a missing file always ends in
			// FileNotFoundException rather than a null result.
			if (bin == null)
			{
				throw new FileNotFoundException("Das Dokument existiert nicht.", sourcePath);
			}

			return bin;
		}

		/// <summary>
		/// Schreibt Dokumentinhalt in Datei.
		/// </summary>
		/// <param name="targetPath">Zielpfad in den geschrieben wird.</param>
		/// <param name="binaryDocument">Dokument, aus dem geschrieben wird.</param>
		public void ToDocument(string targetPath, byte[] binaryDocument)
		{
			// WriteAllBytes replaces any existing file at targetPath completely.
			File.WriteAllBytes(targetPath, binaryDocument);
		}
	}
}
