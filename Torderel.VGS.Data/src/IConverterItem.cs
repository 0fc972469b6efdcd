namespace Torderel.VGS.Data
{
    /// <summary>
    /// Links an item's id and guid to its order and sub-order numbers and creation year and month.
    /// </summary>
    public interface IConverterItem
    {
        int ID { get; set; }
        string Guid { get; set; }
        int Auftragsnummer { get; set; }
        int Anlagejahr { get; set; }
        int Anlagemonat { get; set; }
        int AuftragsID { get; set; }
        int TeilauftragsID { get; set; }
    }
}
