namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Client/Consultant    
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// Undefined   
        /// An undefined type is used for customers without client database   
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Consultant    
        /// </summary>
        Consultant = 1,
        /// <summary>
        /// Client    
        /// </summary>
        Client = 2,
    }
}
