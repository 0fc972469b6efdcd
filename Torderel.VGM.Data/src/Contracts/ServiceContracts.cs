using System;
using System.Data;
using Torderel.IXRENEX.Business;
using Torderel.VGM.Interface;

namespace Torderel.VGM.Data
{
    /// <summary>Reads a document file into bytes and writes bytes into a document file.</summary>
    public interface IDocumentConverter
    {
        byte[] ToByteArray(string sourcePath);

        void ToDocument(string targetPath, byte[] binaryDocument);
    }

    /// <summary>Creates the temporary copies of templates and their HTML expertise pages.</summary>
    public interface IDocumentCreator
    {
        void CreateTempDocument(DocumentDescriptor documentDescriptor, byte[] documentBinary);

        void CreateTempDocumentExpertise(DocumentDescriptor documentDescriptor);

        string GetTempDocumentName(DocumentDescriptor documentDescriptor);

        string GetTempDocumentExpertiseName(DocumentDescriptor documentDescriptor);

        void GeneriereExpertiseHTML(DocumentDescriptor documentDescriptor);
    }

    /// <summary>The template manager's database side: consultation cases, calculations, locks.</summary>
    public interface IVGMDataManager
    {
        string DataPath { get; set; }

        string MdtName { get; set; }

        int AnwSpezMdtNummer { get; set; }

        Guid MdtGuid { get; set; }

        void GetBerechnungenZuBeratungsanlass();

        string GetBerechnungZuBeratungsanlass(int idAblage);

        string GetDokumenteBerechnungenXml();

        DataSet GetDokumenteBerechnungenDS();

        DataSet GetAngabenBeratungsanlassNeuDS();

        DataSet GetAngabenBeratungsanlaesseNeuDS();

        int GetAnzahlBeratungsanlaesseZuMdtGuid();

        long GetIdBeratungsanlassZuMdtGuid();

        void WriteAngabenBeratungsanlassNeu(DataRow dr);

        void WriteAngabenBeratungsanlassDS(DataSet ds);

        void WriteDokumenteBerechnungen(DataRow dr);

        int WriteBerechnungZuMdt(int idAblage, string artBerechnung, string bez, string notiz, string mdtNummer, string mdtVorname, string mdtNachname, string eingabewerte, int berKalenderjahr);

        int GetNextSperrId();

        int? GetAnwendTeilId(int sperrId);

        bool IsVertragAccessLocked(int applicationPartId, int sperrID);

        void DeleteBerechnung(int idAblage);
    }

    /// <summary>Hands out the one <see cref="IDatenzugriffWin32"/> of the program.</summary>
    public interface IDatenzugriffWin32Provider
    {
        IDatenzugriffWin32 InstanceDatenzugriffWin32(string dataPath, string configPath, string productName);
    }

    /// <summary>The template catalogues of one product, as the Windows program reaches them.</summary>
    public interface IDatenzugriffWin32 : IDatenzugriff
    {
        string ProductName { get; }
    }

    /// <summary>
    /// The template catalogues of a product: the data path's catalogues read by
    /// <see cref="Datenzugriff"/>, with the configuration path and the product they belong to.
    /// </summary>
    public class DatenzugriffWin32 : Datenzugriff, IDatenzugriffWin32
    {
        public DatenzugriffWin32(string dataPath, string configPath, string productName)
            : base(dataPath, configPath)
        {
            ProductName = productName;
        }

        public string ProductName { get; private set; }
    }
}
