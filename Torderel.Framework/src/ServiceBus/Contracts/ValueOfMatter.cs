using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Data structure for sets of productivity, fee positions and notes for VZD, ZUMVzD and the AttachReader
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class ValueOfMatter : BusinessObject
    {
        private Productivity _productivity;
        [DataMember]
        public Productivity Productivity
        {
            get{ return _productivity;}
            set { _productivity = value; }
        }

        /// <summary>
        /// The initializer gives a new instance an empty list. A deserialized instance gets the
        /// value from the message instead, because initializers are skipped, and a setter may also
        /// replace the list with null.
        /// </summary>
        private IList<FeePosition> _feePositions = new List<FeePosition>();
        [DataMember]
        public IList<FeePosition> FeePositions
        {
            get { return _feePositions; }
            set { _feePositions = value; }
        }

        [DataMember]
        public DateTime? ProvisionTime { get; set; }

        [DataMember]
        public DateTime? VersionValidUpTo { get; set; }

        [DataMember]
        public string Note { get; set; }

        /// <summary>
        /// NoteType and the time stamps are nullable, so "not sent" stays distinct from zero or a
        /// default date.
        /// </summary>
        [DataMember]
        public uint? NoteType { get; set; }
    }
}
