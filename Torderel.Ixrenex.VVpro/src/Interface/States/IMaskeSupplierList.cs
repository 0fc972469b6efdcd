namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// One row of the supplier list; isFavorite marks entries picked as favourites.
    /// </summary>
    public interface IMaskeSupplierList
    {
        int Id { get; set; }
        bool isFavorite { get; set; }
        string NameFree { get; set; }
        string Street { get; set; }
        string BuildingIdentifier { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string CountryCode { get; set; }
        /// <summary>
        /// VAT identification number of the supplier.
        /// </summary>
        string UstID { get; set; }
    }
}
