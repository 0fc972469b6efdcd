using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Supplier row for the receipt form; isFavorite marks suppliers flagged as favourites.
    /// </summary>
    public class MaskeSupplierList : IMaskeSupplierList
    {
        public int Id { get; set; }
        public bool isFavorite { get; set; }
        public string NameFree { get; set; }
        public string Street { get; set; }
        public string BuildingIdentifier { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string CountryCode { get; set; }
        public string UstID { get; set; }
    }
}
