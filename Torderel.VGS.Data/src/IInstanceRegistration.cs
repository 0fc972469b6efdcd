namespace Torderel.VGS.Data
{
    /// <summary>
    /// Links an instance to a registered message, component and process.
    /// </summary>
    public interface IInstanceRegistration
    {
        string RegisteredMessageGuid { get; set; }
        string RegisteredComponentID { get; set; }
        string RegisteredDapPgNr { get; set; }
        int RegisteredProcessID { get; set; }
    }
}
