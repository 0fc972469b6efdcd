namespace Torderel
{
    /// <summary>
    /// Explicit values; GetCallData is 6 here but 2 in CtiMethodes.
    /// </summary>
    internal enum ActionType
    {
        Dial = 0,
        Drop = 1,
        NewCall = 2,
        NewJournal = 3,
        CallStateChanged = 4,
        CallAdressatChanged = 5,
        GetCallData = 6,
    }
}
