namespace Torderel.ConfigDB.Helpers.RoleChecker.Interfaces
{
    public enum CheckerTypeEnum
    {
        Null = 0,
        Fallback,
        UserInGroup,
        GroupInUser,
        UserIsMemberOfGroup,
        IdentityRole,
        Parallel
    }
}
