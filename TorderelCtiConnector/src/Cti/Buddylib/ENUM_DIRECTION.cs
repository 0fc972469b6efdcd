namespace Torderel.Cti.Buddylib
{
    /// <summary>
    /// Call direction of the CTI type library; old (ENUM_IN/ENUM_OUT) and new
    /// (ENUM_DIRECTION_INBOUND/ENUM_DIRECTION_OUTBOUND) names share their values.
    /// </summary>
    public enum ENUM_DIRECTION
    {
        ENUM_UNK = 0,
        ENUM_IN = 1,
        ENUM_DIRECTION_INBOUND = ENUM_IN,
        ENUM_OUT = 2,
        ENUM_DIRECTION_OUTBOUND = ENUM_OUT,
    }
}
