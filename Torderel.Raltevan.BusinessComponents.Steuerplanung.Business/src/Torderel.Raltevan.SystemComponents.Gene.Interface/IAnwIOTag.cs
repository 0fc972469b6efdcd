namespace Torderel.Raltevan.SystemComponents.Gene.Interface
{
    /// <summary>
    /// Addresses one input/output field of the legacy application (class, number, column).
    /// </summary>
    public interface IAnwIOTag
    {
    }
}
