namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    public enum PunktFeldTyp
    {
        Keiner = 0,
        Bezeichnung = 1,
        Detail = 2,
        Nummer = 3,
        Link = 4,
        Checkmark = 5,
        /// <summary>
        /// Values are the field type IDs found in VfFtID; 6 to 10 are not listed.
        /// </summary>
        Merkmal = 11
    }
}
