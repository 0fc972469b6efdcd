using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/V01"),
    KnownType("GetOperationKnownTypes")]
    [DsbKnownType]
    public class Operation : BusinessObject
    {
        #region Fields

        /// <summary>
        /// Every operation starts with the scope "USE:" unless a caller sets another.
        /// </summary>
        private string scope = "USE:";

        #endregion

        #region Properties

        [DataMember]
        public string Scope
        {
            get { return scope; }
            set { scope = value; }
        }

        /// <summary>
        /// Has no DataMember attribute, so it is not sent over the wire and is null on the
        /// receiving side.
        /// </summary>
        public RemoteServiceKeySelector RemoteServiceKeySelector { get; set; }

        [DataMember]
        public string OperationSelector { get; set; }

        [DataMember]
        public string InfixSelector { get; set; }

        #endregion

        #region Constructors

        public Operation()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The result takes the operation's Id so the two can be matched.
        /// </summary>
        public OperationResult CreateResult()
        {
            return new OperationResult {Id = Id};
        }

        /// <summary>
        /// Named in the KnownType attribute above, so renaming it breaks serialization.
        /// </summary>
        public static Type[] GetOperationKnownTypes()
        {
            return GetKnownTypes();
        }

        #endregion
    }
}
