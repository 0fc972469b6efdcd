// Stand-in for the external interface assembly of the document archive product (DDMA,
// Torderel.Ixrenex.DDMA.External.Interface): the document selection and document stream members the
// VVpro receipt screens call (selecting an archived document, reading its content, the active
// archive kind).
namespace Torderel.Ixrenex.DDMA.External.Interface
{
    /// <summary>The archive kind that is active.</summary>
    public enum DMSType
    {
        None,
        Doc,
        Dms
    }

    /// <summary>An archived document picked by the user.</summary>
    public struct DDMADocument
    {
        public string uniqueDocId;

        public string Bezeichnung;
    }

    /// <summary>Information on an archived document's content.</summary>
    public struct DMSDokumentInfos
    {
        /// <summary>The document's file path (its extension gives the file type).</summary>
        public string Pfad;

        public string Dokumentbeschreibung;
    }

    public partial interface IDDMAManager
    {
        /// <summary>Lets the user pick one document of the given application/group/document type for the client.</summary>
        ErrorCodes GetDocumentGUIDSingleSelect(string applikation, string applikationsgruppe, string bereich, string dokumententyp, string zentraleMandantenNummer, out DDMADocument document);

        /// <summary>Reads the content of the document with the given id.</summary>
        ErrorCodes GetDocumentStreamFromGuid(string uniqueDocId, out DMSDokumentInfos dokumentInfos, out byte[] binaryData);

        /// <summary>The archive kind that is active.</summary>
        ErrorCodes GetActiveDMS(out DMSType dms);
    }

    /// <summary>The by-reference form of <see cref="IDDMAManager.GetDocumentStreamFromGuid"/> the IRW import calls.</summary>
    public static class DDMAManagerExtensions
    {
        public static ErrorCodes GetDocumentStreamFromGuid(this IDDMAManager manager, string uniqueDocId, ref DMSDokumentInfos dokumentInfos, ref byte[] binaryData)
        {
            DMSDokumentInfos infos;
            byte[] data;
            var result = manager.GetDocumentStreamFromGuid(uniqueDocId, out infos, out data);
            dokumentInfos = infos;
            binaryData = data;
            return result;
        }
    }
}
