namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    public interface IFriendlyDescription
    {
        string FriendlyDescription { get; }
    }
}
