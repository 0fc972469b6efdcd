using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Data structure to transport information about a productivity.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class Productivity : Result
    {
        /// <summary>
        /// Gets or sets the base number.
        /// </summary>
        /// <value>The base number.</value>
        [DataMember]
        public int BaseNumber { get; set; }

        /// <summary>
        /// Gets or sets the consultant number.
        /// </summary>
        /// <value>The consultant number.</value>
        [DataMember]
        public int ConsultantNumber { get; set; }

        /// <summary>
        /// Gets or sets the data path GUID.
        /// </summary>
        /// <value>The data path GUID.</value>
        [DataMember]
        public Guid DataPathGuid { get; set; }

        /// <summary>
        /// Gets or sets the productivity id.
        /// </summary>
        /// <value>The productivity id.</value>
        [DataMember]
        public Guid ProductivityId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is reserved.
        /// </summary>
        /// <value><c>true</c> if this instance is reserved; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsReserved { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether data path is active.
        /// </summary>
        /// <value><c>true</c> if data path is active; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsActiveDataPath { get; set; }

        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        [DataMember]
        public int ClientNumber { get; set; }

        /// <summary>
        /// Gets or sets the client GUID.
        /// </summary>
        /// <value>The client GUID.</value>
        [DataMember]
        public Guid ClientGuid { get; set; }

        /// <summary>
        /// Gets or sets the program number.
        /// </summary>
        /// <value>The program number.</value>
        [DataMember]
        public string ProgramNumber { get; set; }

        /// <summary>
        /// Gets or sets the comp id.
        /// </summary>
        /// <value>The comp id.</value>
        [DataMember]
        public string CompId { get; set; }

        /// <summary>
        /// Gets or sets the start info.
        /// </summary>
        /// <value>The start info.</value>
        [DataMember]
        public string StartInfo { get; set; }

        /// <summary>
        /// Gets or sets the assessment year.
        /// </summary>
        /// <value>The assessment year.</value>
        [DataMember]
        public int AssessmentYear { get; set; }

        /// <summary>
        /// Gets or sets the fiscal year.
        /// </summary>
        /// <value>The fiscal year.</value>
        [DataMember]
        public DateTime FiscalYear { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        [DataMember]
        public int SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets a list of orders which are assiciated to the productivity.
        /// </summary>
        /// <value>The orders.</value>
        [DataMember]
        public Order[] Orders { get; set; }

        /// <summary>
        /// Converts instance to dictionary.
        /// </summary>
        /// <param name="keyPrefix">The key prefix.</param>
        /// <returns></returns>
        public virtual IDictionary<string, string> ToDictionary(string keyPrefix)
        {
            // Each key is the prefix joined to the property name, for example prefix "Source."
            // gives "Source.BaseNumber". The names are all distinct, so Add never meets a
            // duplicate key. IsReserved and Orders are not included. Null strings such as
            // ProgramNumber stay null as values.
            return new Dictionary<string, string>
                       {
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "BaseNumber"),
                               this.BaseNumber.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "ConsultantNumber"),
                               this.ConsultantNumber.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "DataPathGuid"),
                               this.DataPathGuid.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "IsActiveDataPath"),
                               this.IsActiveDataPath.ToString() ?? string.Empty
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "ClientNumber"), this.ClientNumber.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "ClientGuid"),
                               this.ClientGuid.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "ProductivityId"),
                               this.ProductivityId.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "ProgramNumber"),
                               this.ProgramNumber
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "CompId"),
                               this.CompId
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "StartInfo"),
                               this.StartInfo
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "AssessmentYear"),
                               this.AssessmentYear.ToString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "FiscalYear"),
                               this.FiscalYear.ToShortDateString()
                               },
                           {
                               string.Format(CultureInfo.InvariantCulture, "{0}{1}", keyPrefix,
                                             "SerialNumber"),
                               this.SerialNumber.ToString()
                               }
                       };
        }
    }
}
