namespace Torderel.Cti.CTI_Script.Writer.Interface
{
    /// <summary>
    /// Starts at zero and counts up in this order; the values differ from ActionType, so do not
    /// cast between the two.
    /// </summary>
    public enum CtiMethodes { Dial = 0, Drop, GetCallData, NewCall, NewJournal, CallStateChanged, CallAdressatChanged }
}
