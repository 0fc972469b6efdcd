using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Attached digital document. Its bytes are kept in a private field and reached through the Get
    /// and Set methods.
    /// </summary>
    public class MaskeDigitalerBeleg : IMaskeDigitalerBeleg
    {
        private byte[] belegBlob;

        /// <summary>
        /// Example: "Rechnung", "pdf" and 1024 give "Rechnung.pdf (1024 byte)". A null size gives
        /// "( byte)".
        /// </summary>
        public override string ToString()
        {
            return this.Dateiname + "." + this.Dateityp + " " + "(" + this.GroesseBlob + " byte)";
        }

        /// <summary>
        /// Copies the metadata. belegBlob copies only the array reference, so both objects share
        /// the same bytes until SetBelegBlob replaces one of them.
        /// </summary>
        public IMaskeDigitalerBeleg CopyObject()
        {
            // Modifikation der Eigenschaften im Copyobjekt, hat keine Auswirkung auf das Ausgangsobject,
            // da Objekt nicht als Modellobject deklariert ist

            var copyMaskeDigitalerBeleg = new MaskeDigitalerBeleg
            {
                IdDigitalerBeleg = (IdDigitalerBeleg),
                IdDigitalerBelegBlob = (IdDigitalerBelegBlob),
                Dateiname = (Dateiname),
                Dateityp = (Dateityp),
                Quelle = (Quelle),
                QuelleReferenzId = (QuelleReferenzId),
                GroesseBlob = (GroesseBlob),
                belegBlob = (belegBlob)
            };

            return copyMaskeDigitalerBeleg;
        }

        public byte[] GetBelegBlob()
        {
            return belegBlob;
        }

        /// <summary>
        /// Stores the reference without copying; GroesseBlob is not updated here.
        /// </summary>
        public void SetBelegBlob(byte[] data)
        {
            belegBlob = data;
        }

        public string Dateiname { get; set; }
        public string Dateityp { get; set; }
        public int? GroesseBlob { get; set; }
        public int IdDigitalerBeleg { get; set; }
        public int IdDigitalerBelegBlob { get; set; }
        public string Quelle { get; set; }
        public string QuelleReferenzId { get; set; }
    }
}
