using System;
using System.Globalization;
using System.IO;
using System.Net;
using Torderel.IXRENEX.Business;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;

namespace Torderel.VGM.Data
{
	[Service(typeof(IDocumentCreator))]
	public class DocumentCreator : IDocumentCreator
	{
		public const string HtmlReplacetokenExpertiseBezeichnung = "<!--<%BEZEICHNUNG%>-->";
		public const string HtmlReplacetokenExpertiseStand = "<!--<%STAND%>-->";
		public const string HtmlReplacetokenExpertiseMuster = "<!--<%VERTRAGSMUSTER%>-->";
		public const string HtmlReplacetokenExpertiseNotiz = "<!--<%NOTIZ%>-->";
		public const string Vgm2DateiMusterexpertise = "muster_expertise.htm";
		private readonly IDocumentConverter documentConverter;
		private readonly IApplicationContext applicationContext;

		public DocumentCreator([ServiceDependency] IDocumentConverter documentConverter, [ServiceDependency] IApplicationContext applicationContext)
		{
			this.documentConverter = documentConverter;
			this.applicationContext = applicationContext;
		}

		/// <summary>
		/// Erzeugt eine temporäre Kopie eines Musters.
		/// </summary>
		public void CreateTempDocument(DocumentDescriptor documentDescriptor, byte[] documentBinary)
		{
			// prüfe, ob temporäres Verzeichnis existiert
			// ggf. anlegen
			string targetPath = TargetPath(documentDescriptor);
			string tempDocumentName = GetTempDocumentName(documentDescriptor);

			// An existing copy is kept as is, even if documentBinary differs from it, so a stale
			// temp file is never refreshed here.
			if (File.Exists(tempDocumentName))
			{
				// NOTE: Es wird grundsätzlich nur dann ein Dokument geschrieben, wenn noch kein Dokument
				//       VorOrt existiert. Damit verhindern wird, dass geöffnete Muster überschrieben und
				//       möglicherweise dabei gelockt werden.
				return;
			}

			// CreateDirectory does nothing when the folder already exists, so no existence check
			// is needed before it.
			Directory.CreateDirectory(targetPath);

			// schreibe das Muster in temporäres Verzeichnis
			documentConverter.ToDocument(tempDocumentName, documentBinary);
		}

		/// <summary>
		/// Erzeugt eine temporäre Kopie eines Expertisemusters.
		/// </summary>
		public void CreateTempDocumentExpertise(DocumentDescriptor documentDescriptor)
		{
			// prüfe, ob temporäres Verzeichnis existiert
			// ggf. anlegen
			string targetPath = TargetPath(documentDescriptor);
			if (!Directory.Exists(targetPath))
			{
				Directory.CreateDirectory(targetPath);
			}

			// generieriere die Expertise-Seite als HTML
			GeneriereExpertiseHTML(documentDescriptor);
		}

		/// <summary>
		/// Gibt den Zielname des bzw. für das Muster zurück.
		/// </summary>
		public string GetTempDocumentName(DocumentDescriptor documentDescriptor)
		{
			// Path.GetFileName returns null only for a null path; then the fixed name muster.doc
			// is used.
			return Path.Combine(TargetPath(documentDescriptor), Path.GetFileName(documentDescriptor.DocBinaryPath) ?? "muster.doc");
		}

		/// <summary>
		/// Gibt den Zielname des bzw. für das Mustermetadokument zurück.
		/// </summary>
		public string GetTempDocumentExpertiseName(DocumentDescriptor documentDescriptor)
		{
			// ergibt: <temporaertesVerzeichnis>\AblageKanzleiweit.Id\<musterdateiname>.htm
			return Path.Combine(TargetPath(documentDescriptor), Path.GetFileNameWithoutExtension(documentDescriptor.DocBinaryPath) + ".htm");
		}

		private static string TargetPath(DocumentDescriptor documentDescriptor)
		{
			// Invariant culture keeps the folder name free of culture-specific digit formatting,
			// so every culture gets the same path for one id.
			return Path.Combine(documentDescriptor.BasePath, documentDescriptor.IdAblageKanzleiweit.ToString(CultureInfo.InvariantCulture));
		}
		public void GeneriereExpertiseHTML(DocumentDescriptor documentDescriptor)
		{
			// WebUtility encodes as HttpUtility does; under Mono HttpUtility would put System.Web's
			// configuration system in place of the program's app.config (its connection strings).
			string sBezeichnung = WebUtility.HtmlEncode(documentDescriptor.DocumentName);
			// ToShortDateString follows the current culture, so the shown date format depends on
			// the user's settings.
			string sStand = "(" + documentDescriptor.Stand.ToShortDateString() + ")";
			// Encoding happens before the newline replacement so the inserted br tags stay markup
			// and are not escaped.
			string sNotiz = EncodeNotizToHTML(WebUtility.HtmlEncode(documentDescriptor.Notice));

			// Verlinkung in der Expertise auf das Muster vorsorglich aktiv gelassen, falls nicht das gleiche
			// Muster wie im Vorschaufenster gemeint war.
			string sMuster = "<p><a href=\"javascript:openword('" + WebUtility.HtmlEncode((documentDescriptor.DocBinaryName ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("%", "%25")) + "');\">" + sBezeichnung + " &#246;ffnen</a></p>";

			string content;
			// The page pattern is read anew on every call from the program directory; a missing
			// file throws here before anything is written.
			using (TextReader reader = new StreamReader(Path.Combine(this.applicationContext.ProgramDirectory, DocumentCreator.Vgm2DateiMusterexpertise)))
			{
				content = reader.ReadToEnd();
			}
			// Each token is an HTML comment, so a token left unreplaced stays invisible in the
			// page.
			content = content.Replace(HtmlReplacetokenExpertiseBezeichnung, sBezeichnung);
			content = content.Replace(HtmlReplacetokenExpertiseStand, sStand);
			content = content.Replace(HtmlReplacetokenExpertiseMuster, sMuster);
			content = content.Replace(HtmlReplacetokenExpertiseNotiz, sNotiz);
			// StreamWriter overwrites an existing page, unlike CreateTempDocument, which keeps an
			// existing copy.
			using (TextWriter writer = new StreamWriter(GetTempDocumentExpertiseName(documentDescriptor)))
			{
				writer.Write(content);
			}
		}
		private string EncodeNotizToHTML(string sNotiz)
		{
			// Only the exact Environment.NewLine sequence is replaced; a lone line feed stays as
			// is.
			return sNotiz.Replace(Environment.NewLine, "<br/>");
		}
	}
}
