using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut.StandardResults;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class DataTransferRequest : BusinessObject 
    {
        #region Methods


        /// <summary>
        /// The response copies the request Id so sender and receiver can match them.
        /// </summary>
        public DataTransferResponse CreateResponse()
        {
            var response = new DataTransferResponse();
            response.Id = Id;
            return response;
        }        

        #endregion
    }
}
