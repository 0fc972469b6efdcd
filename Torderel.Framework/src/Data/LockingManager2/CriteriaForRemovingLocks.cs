namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Selects which of the string, int or Guid arguments of RemoveSomeLocks is read. Undefined is
    /// 0 and is therefore the default value.
    /// </summary>
    public enum CriteriaForRemovingLocks
    {
        Undefined,
        ClientSessionId,
        ServerSessionId,
        ConnectionGuid,
        ConnectionId,
        ApplicationPart,
        OrdBegr1,
        OrdBegr2,
        OrdBegr3,
        OrdBegr4,
        OrdBegr5,
        User,
        Workstation,
        SperrId,
        Truncate
    }
}
