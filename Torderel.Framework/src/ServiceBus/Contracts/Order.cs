using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Data structure to transport information about a matching order.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class Order : Result
    {
        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>The order identifier.</value>
        [DataMember]
        public int OrderId { get; set; }

        /// <summary>
        /// Gets or sets the global unique id of ICommonOrder.
        /// </summary>
        [DataMember]
        public string OrderType { get; set; }

        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>The order identifier.</value>
        [DataMember]
        public Guid OrderIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        [DataMember]
        public int ClientNumber { get; set; }

        /// <summary>
        /// Gets or sets the name of the client.
        /// </summary>
        /// <value>The name of the client.</value>
        [DataMember]
        public string ClientName { get; set; }

        /// <summary>
        /// Gets or sets the client identifier.
        /// </summary>
        /// <value>The client identifier.</value>
        [DataMember]
        public Guid ClientIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the assessment year.
        /// </summary>
        /// <value>The assessment year.</value>
        [DataMember]
        public int AssessmentYear { get; set; }

        /// <summary>
        /// Gets or sets the state of order.
        /// </summary>
        /// <value>The state of order.</value>
        [DataMember]
        public string StateOfOrder { get; set; }

        /// <summary>
        /// Gets or sets the state of settlement.
        /// </summary>
        /// <value>The state of settlement.</value>
        [DataMember]
        public string StateOfSettlement { get; set; }

        /// <summary>
        /// Gets or sets the order number.
        /// </summary>
        /// <value>The order number.</value>
        [DataMember]
        public int OrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the order year.
        /// </summary>
        /// <value>The order year.</value>
        [DataMember]
        public int OrderYear { get; set; }

        /// <summary>
        /// Gets or sets the name of the order.
        /// </summary>
        /// <value>The name of the order.</value>
        [DataMember]
        public string OrderName { get; set; }

        /// <summary>
        /// Gets or sets the fiscal year.
        /// </summary>
        /// <value>The fiscal year.</value>
        [DataMember]
        public int FiscalYear { get; set; }

        /// <summary>
        /// Gets or sets the employee1 number.
        /// </summary>
        /// <value>The employee1 number.</value>
        [DataMember]
        public int Employee1Number { get; set; }

        /// <summary>
        /// Gets or sets the name of the employee1.
        /// </summary>
        /// <value>The name of the employee1.</value>
        [DataMember]
        public string Employee1Name { get; set; }

        /// <summary>
        /// Gets or sets the employee2 number.
        /// </summary>
        /// <value>The employee2 number.</value>
        [DataMember]
        public int Employee2Number { get; set; }

        /// <summary>
        /// Gets or sets the name of the employee2.
        /// </summary>
        /// <value>The name of the employee2.</value>
        [DataMember]
        public string Employee2Name { get; set; }

        /// <summary>
        /// Gets or sets the partner number.
        /// </summary>
        /// <value>The partner number.</value>
        [DataMember]
        public int PartnerNumber { get; set; }

        /// <summary>
        /// Gets or sets the name of the partner.
        /// </summary>
        /// <value>The name of the partner.</value>
        [DataMember]
        public string PartnerName { get; set; }

        /// <summary>
        /// Gets or sets the company number.
        /// </summary>
        /// <value>The company number.</value>
        [DataMember]
        public int CompanyNumber { get; set; }

        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        [DataMember]
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets the office number.
        /// </summary>
        /// <value>The office number.</value>
        [DataMember]
        public int OfficeNumber { get; set; }

        /// <summary>
        /// Gets or sets the ResponsibilityGroup to which this order is asigned
        /// </summary>
        /// <value>The office short name.</value>
        [DataMember]
        public string OfficeShortName { get; set; }

        /// <summary>
        /// Gets or sets the GroupContainer to which this order is asigned
        /// </summary>
        /// <value>The office group short name.</value>
        [DataMember]
        public string OfficeGroupShortName { get; set; }

        /// <summary>
        /// Gets or sets the Responsibility to which this order is asigned
        /// </summary>
        /// <value>The short name of the subject.</value>
        [DataMember]
        public string SubjectShortName { get; set; }

        /// <summary>
        /// Gets or sets the GroupContainer to which this order is asigned
        /// </summary>
        /// <value>The short name of the subject group.</value>
        [DataMember]
        public string SubjectGroupShortName { get; set; }

        /// <summary>
        /// Gets or sets the Responsibility to which this order is asigned
        /// </summary>
        /// <value>The short name of the cost center.</value>
        [DataMember]
        public string CostCenterShortName { get; set; }

        /// <summary>
        /// Gets or sets the GroupContainer to which this order is asigned
        /// </summary>
        /// <value>The short name of the cost center group.</value>
        [DataMember]
        public string CostCenterGroupShortName { get; set; }

        /// <summary>
        /// Gets or sets the ResponsibilityGroup of the OrderType the order belongs to
        /// </summary>
        /// <value>The order type group.</value>
        [DataMember]
        public string OrderTypeGroup { get; set; }

        /// <summary>
        /// Gets or sets the register number.
        /// </summary>
        /// <value>The register number.</value>
        [DataMember]
        public string RegisterNumber { get; set; }

        /// <summary>
        /// Gets or sets the kurzrubrum.
        /// </summary>
        /// <value>The kurzrubrum.</value>
        [DataMember]
        public string Kurzrubrum { get; set; }

        /// <summary>
        /// Gets or sets the filereference.
        /// </summary>
        /// <value>The filereference.</value>
        [DataMember]
        public bool FileReference { get; set; }

        /// <summary>
        /// Gets or sets the Internal.
        /// </summary>
        /// <value>The internal.</value>
        [DataMember]
        public bool Internal { get; set; }

        /// <summary>
        /// Gets or sets the Installation.
        /// </summary>
        /// <value>The installation.</value>
        [DataMember]
        public string Installation { get; set; }

        /// <summary>
        /// Gets or sets the sub orders.
        /// </summary>
        /// <value>The sub orders.</value>
        [DataMember]
        public IList<SubOrder> SubOrders{ get; set; }

    }
}
