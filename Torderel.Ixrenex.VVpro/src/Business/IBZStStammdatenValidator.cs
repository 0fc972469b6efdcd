namespace Torderel.Ixrenex.VVpro.Business
{
    /// <summary>
    /// Each check returns true only when that set of master data is fully entered.
    /// </summary>
    public interface IBZStStammdatenValidator
    {
        bool ZustellvertreterVollständigErfasst();
        bool AntragstellerVollständigErfasst();
    }
}
