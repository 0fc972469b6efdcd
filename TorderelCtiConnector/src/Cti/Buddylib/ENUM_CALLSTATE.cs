namespace Torderel.Cti.Buddylib
{
    /// <summary>
    /// Call states of the CTI type library. The library renamed its members: the old names
    /// (OFFERING, CONNECTED, DISCONNECTED, IDLE) and the new ones (UNKNOWN, ANSWERED, ENDED,
    /// NONEANSWERED) stand for the same values, so records written under either name compare equal.
    /// </summary>
    public enum ENUM_CALLSTATE
    {
        /// <summary>ringing, not yet answered</summary>
        ENUM_CALLSTATE_OFFERING = 0,
        ENUM_CALLSTATE_UNKNOWN = ENUM_CALLSTATE_OFFERING,
        /// <summary>answered, talking</summary>
        ENUM_CALLSTATE_CONNECTED = 1,
        ENUM_CALLSTATE_ANSWERED = ENUM_CALLSTATE_CONNECTED,
        /// <summary>ended after it was answered</summary>
        ENUM_CALLSTATE_DISCONNECTED = 2,
        ENUM_CALLSTATE_ENDED = ENUM_CALLSTATE_DISCONNECTED,
        /// <summary>ended without being answered</summary>
        ENUM_CALLSTATE_IDLE = 3,
        ENUM_CALLSTATE_NONEANSWERED = ENUM_CALLSTATE_IDLE,
    }
}
