using System.Collections.Generic;

namespace Torderel.Framework.Data.LockingManager2
{
    public class LockingConstraints : ILockingConstraints
    {
        /// <summary>
        /// The dictionary is created here and never replaced, so AdditionalConstraints is never
        /// null, as the interface promises.
        /// </summary>
        public LockingConstraints()
        {
            additionalConstraints = new Dictionary<string, object>();
        }

        /// <summary>
        /// Tells an ApplicationPartId of zero that was set apart from one that was never set, since
        /// both read as 0.
        /// </summary>
        private bool _hasApplicationPartId;

        private int _applicationPartId;

        private readonly IDictionary<string, object> additionalConstraints;

        public int ApplicationPartId
        {
            get { return _applicationPartId; }
            // Any assignment, including 0, marks the id as present, and nothing here clears that
            // flag again.
            set
            {
                _applicationPartId = value;
                _hasApplicationPartId = true;
            }
        }

        public IDictionary<string, object> AdditionalConstraints => additionalConstraints;

        public bool HasApplicationPartId => _hasApplicationPartId;
    }
}
