namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Display row of one instance: the stored header fields of InstanceDescriptorBase plus the
    /// texts and images that lists show.
    /// </summary>
    [XmlType("instancedescriptor")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class InstanceDescriptor : InstanceDescriptorBase, IInstanceDescriptor
    {
        public InstanceDescriptor()
        {
            InstanceRegistrations = new Dictionary<string, IInstanceRegistration>();
            InstanceVariables = new ArrayList();
        }

        /// <summary>
        /// Client number and name, then the checklist name.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public string InstanceDisplayText => string.Format(CultureInfo.CurrentCulture, "{0} {1} - {2}", InstanceClient, InstanceClientName, InstanceName).Trim();

        [XmlIgnore]
        [Browsable(false)]
        public string InstanceDisplayTextShort => string.Format(CultureInfo.CurrentCulture, "{0} - {1}", InstanceClient, InstanceName);

        [XmlIgnore]
        [Browsable(false)]
        public Image NewProcessVersionImage { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public bool IsInstanceRunning { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public IDictionary<string, IInstanceRegistration> InstanceRegistrations { get; set; }

        /// <summary>
        /// Register number as text, empty when none is set.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Register")]
        public string InstanceRegisterNumberDisplay => InstanceRegisterNumber?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;

        [XmlIgnore]
        [Browsable(false)]
        public Image Progress { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public ArrayList InstanceVariables { get; }
    }
}
