namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    internal interface IDotNetPrincipalFactory
    {
        IUserPrincipal CreateUserPrincipal(string userSid);

        IGroupPrincipal CreateGroupPrincipal(string groupSid);
    }
}
