using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    internal class EffectiveRights
    {
        private AccessRight m_CurrentResult;

        public bool HasReadRight()
        {
            // Any remaining right bit counts as read.
            var hasReadRight = m_CurrentResult != 0;
            AccessControlLogging.Add("ERGEBNIS: {0}", hasReadRight ? "Leserecht gefunden." : "Leserecht NICHT gefunden.");
            return hasReadRight;
        }

        public bool HasWriteRight()
        {
            // Write needs a value above 1, so an access right of exactly 1 gives read only.
            var hasWriteRight = (uint)m_CurrentResult > 1u;
            AccessControlLogging.Add("ERGEBNIS: {0}", hasWriteRight ? "Schreibrecht gefunden." : "Schreibrecht NICHT gefunden.");
            return hasWriteRight;
        }

        public void AddAllowed(AccessRight right)
        {
            m_CurrentResult |= right;
        }

        /// <summary>
        /// Clears the denied bits in the low four bits, and also clears every bit above them, since
        /// the mask has only four bits. Example: current 0b0111, denied 0b0010 gives 0b0101. Call
        /// order matters, because a later AddAllowed can set bits that were cleared.
        /// </summary>
        public void AddDenied(AccessRight right)
        {
            const uint AllRightsMask = 0xFu;
            var invertedRight = (uint)right ^ AllRightsMask;
            var newCurrentResult = (uint)m_CurrentResult & invertedRight;
            m_CurrentResult = (AccessRight)newCurrentResult;
        }
    }
}
