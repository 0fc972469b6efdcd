using System.Collections.Generic;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.VGS.BusinessCore.MainController.Data
{
    internal class OrderDataRequestOperation : Operation
    {
        public OrderDataRequestOperation(DataInfoType dataInfoType)
        {
            // CustomParameters starts empty so that the overload below can add to it.
            this.ZoraDataInfo = new Torderel.Framework.ServiceBus.Contracts.ZoraDataInfo
            {
                DataInfoType = dataInfoType,
                CustomParameters = new List<ZoraDataInfoCustomParameter>()
            };
        }

        /// <summary>
        /// Adds the client number as the only custom parameter under "Zentr. Mandant", as plain
        /// text. For example, 1234 is sent as "1234".
        /// </summary>
        public OrderDataRequestOperation(DataInfoType dataInfoType, int clientNumber) : this(dataInfoType)
        {
            var zoraInfo = new ZoraDataInfoCustomParameter();
            zoraInfo.Key = "Zentr. Mandant";
            zoraInfo.Value = clientNumber.ToString();
            this.ZoraDataInfo.CustomParameters.Add(zoraInfo);
        }

        public ZoraDataInfo ZoraDataInfo { get; set; }
    }
}
