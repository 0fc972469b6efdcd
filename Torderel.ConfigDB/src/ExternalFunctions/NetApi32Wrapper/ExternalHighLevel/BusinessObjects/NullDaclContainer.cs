namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
    using System.Collections;
    using System.Collections.Generic;

    using ExternalFunctions.NetApi32Wrapper.Interfaces;

    /// <summary>
    /// A Null Dacl is a AclContainer but the official nomenclatur is Dacl and the Container is located in a security descriptor. Better as Acl.
    /// </summary>
    internal class NullDaclContainer : IAceContainer
    {
        #region IEnumerator

        /// <summary>
        /// The backing list is never filled, so enumeration always yields no items.
        /// </summary>
        public IEnumerator<IAce> GetEnumerator()
        {
            return aces.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region ICollection

        /// <summary>
        /// Add, Clear and CopyTo do nothing, and Contains and Remove return false. Per
        /// FriendlyDescription, this container means every account may access, so Count 0 must not
        /// be read as no access.
        /// </summary>
        public void Add(IAce item)
        {
            // empty, ignored
        }

        public void Clear()
        {
            // empty, ignored
        }

        public bool Contains(IAce item)
        {
            return false;
        }

        public void CopyTo(IAce[] array, int arrayIndex)
        {
            // empty, ignored
        }

        public bool Remove(IAce item)
        {
            return false;
        }

        public int Count
        {
            get { return 0; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        #endregion

        #region Implementation of IFriendlyDescription

        public string FriendlyDescription
        {
            get
            {
                return "Dieser Container ist NullDaclContainer. Das bedeutet, dass alle Konten sind erlaubt zuzugreifen.";
            }
        }

        #endregion
        ////IncObj(0): Attention, this function is only a rudimentary mock. I know that we are fake here.
        List<IAce> aces = new List<IAce>();
    }
}
