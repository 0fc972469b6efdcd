using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Protocol file with name, type and raw bytes; the bytes are reached only through the Get and
    /// Set methods.
    /// </summary>
    public class MaskeProtokoll : IMaskeProtokoll
    {
        private byte[] protokollBlob;

        public byte[] GetProtokollBlob()
        {
            return protokollBlob;
        }

        public void SetProtokollBlob(byte[] data)
        {
            protokollBlob = data;
        }

        public string Dateiname { get; set; }
        public string Dateityp { get; set; }
    }
}
