namespace Torderel.VGS.BusinessCore.MainController.Landscape
{
    /// <summary>
    /// Prozess is zero, the default for unset values.
    /// </summary>
    public enum LandscapeTileType
    {
        Prozess,
        Ordner,
        Link,
    }
}
namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /// <summary>
    /// All is zero, so an unset InstanceType means All.
    /// </summary>
    public enum InstanceType
    {
        All,
        Client,
        Phantasy,
        Internal,

        // An order checklist and an order-free (preliminary) one, as the direct start names them.
        Order = Client,
        Preliminary = Internal,
    }
}
