using System;
using System.Xml.Serialization;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using System.ComponentModel;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Checklist instance header with client, order, sub-order, creator and status fields; the XML
    /// element names are the wire format, so renaming one breaks reading previously serialized
    /// instances.
    /// </summary>
    [XmlType("instancedescriptorbase")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class InstanceDescriptorBase : IInstanceDescriptorBase
    {
        #region Properties

        [XmlElement("name")]
        [DisplayName("Name der Checkliste")]
        public string InstanceName { get; set; }

        /// <summary>
        /// Browsable(false) hides technical keys from the grid; only properties without it appear
        /// as columns.
        /// </summary>
        [XmlElement("id")]
        [Browsable(false)]
        public int InstanceID { get; set; }

        /// <summary>
        /// Null when the instance is not a duplicate.
        /// </summary>
        [XmlElement("duplikatid")]
        [Browsable(false)]
        public int? DuplicateInstanceId { get; set; }

        [XmlElement("prozessid")]
        [Browsable(false)]
        public int ProcessID { get; set; }

        [XmlElement("treeentryid")]
        [Browsable(false)]
        public int TreeEntryID { get; set; }

        [XmlElement("vlversion")]
        [Browsable(false)]
        public int Version { get; set; }

        [XmlElement("vlupdateversion")]
        [Browsable(false)]
        public int UpdateVersion { get; set; }

        [XmlElement("prozessversion")]
        [Browsable(false)]
        public int ProcessVersion { get; set; }

        /// <summary>
        /// Der serialisierte Info-Block für Instanzen vor der Version 06.10.1829
        /// enthält noch nicht das Element <code>neueProzessversion</code>.
        /// </summary>
        [XmlElement("neueprozessversion")]
        [Browsable(false)]
        public int NewProcessVersion { get; set; }

        [XmlElement("vluniqueid")]
        [Browsable(false)]
        public string ProcessUniqueID { get; set; }

        [XmlElement("vlname")]
        [DisplayName("Prozess")]
        public string ProcessName { get; set; }

        [XmlElement("maid")]
        [Browsable(false)]
        public string InstanceClientGuid { get; set; }

        [XmlElement("manr")]
        [DisplayName("Zentr. Mandant")]
        public int InstanceClient { get; set; }

        [XmlElement("maname")]
        [DisplayName("Name")]
        public string InstanceClientName { get; set; }

        [XmlElement("vj")]
        [DisplayName("VJ")]
        public int? InstanceYear { get; set; }

        [XmlElement("monat")]
        [DisplayName("Monat")]
        public short? InstanceMonth { get; set; }

        [XmlElement("tag")]
        [DisplayName("Tag")]
        public DateTime? InstanceDay { get; set; }

        [XmlElement("anlagejahr")]
        public int? InstanceOrderCreationYear { get; set; }

        [XmlElement("anlagenummer")]
        public int? InstanceOrderCreationNumber { get; set; }

        [XmlElement("gruppe")]
        public string InstanceOrderGroup { get; set; }

        [XmlElement("gruppebezeichnung")]
        public string InstanceOrderGroupName { get; set; }

        [XmlElement("aanr")]
        [DisplayName("Auftrag")]
        public string InstanceOrderNumber { get; set; }

        [XmlElement("auftragminame1")]
        [DisplayName("Mitarbeiter 1 (Auftrag)")]
        public string InstanceOrderEmployeeName1 { get; set; }

        [XmlElement("auftragminame2")]
        [DisplayName("Mitarbeiter 2 (Auftrag)")]
        public string InstanceOrderEmployeeName2 { get; set; }

        [XmlElement("auftrbez")]
        [DisplayName("Auftragsbezeichnung")]
        public string InstanceOrderName { get; set; }

        [XmlElement("auftragsid")]
        [Browsable(false)]
        public int? InstanceOrderID { get; set; }

        [XmlElement("auftragsartid")]
        [Browsable(false)]
        public int? InstanceOrderArtID { get; set; }

        [XmlElement("aabezeichnung")]
        public string InstanceOrderArtName { get; set; }

        [XmlElement("utnr")]
        [DisplayName("TaNr")]
        public int? InstanceSubOrderNumber { get; set; }

        [XmlElement("utbezeichnung")]
        [DisplayName("Teilauftrag")]
        public string InstanceSubOrderName { get; set; }

        [XmlElement("teilauftragsid")]
        [Browsable(false)]
        public int? InstanceSubOrderID { get; set; }

        [XmlElement("unterauftragsartid")]
        [Browsable(false)]
        public int? InstanceSubOrderArtID { get; set; }

        [XmlElement("anlagedatum")]
        public DateTime? InstanceCreationDate { get; set; }

        [XmlElement("anlageminr")]
        public int? InstanceCreationEmployeeNumber { get; set; }

        [XmlElement("anlageminame")]
        public string InstanceCreationEmployeeName { get; set; }

        [XmlElement("anlagemiidentifier")]
        [Browsable(false)]
        public string InstanceCreationIdentifier { get; set; }

        /// <summary>
        /// Die Werte sind aus 'FmwVLService.InstanceState' ableitbar
        /// </summary>
        [XmlElement("bearbeitungsstand")]
        [Browsable(false)]
        public int InstanceState { get; set; }

        [XmlElement("islocked")]
        [Browsable(false)]
        public bool IsLocked { get; set; }

        [XmlElement("angepasstinstanz")]
        [Browsable(false)]
        public bool IsAngepasstInstance { get; set; }

        [XmlElement("angepasstprozess")]
        [Browsable(false)]
        public bool IsAngepasstProcess { get; set; }

        [XmlElement("akteid")]
        public Guid? InstancePhantasyID { get; set; }

        [XmlElement("standortnummer")]
        public int? InstanceStandortNumber { get; set; }

        [XmlElement("registernummer")]
        public int? InstanceRegisterNumber { get; set; }

        [XmlElement("rubrum")]
        public string InstanceRubrum { get; set; }

        [XmlElement("rhythmus")]
        [Browsable(false)]
        public string InstanceRhythmus { get; set; }

        [XmlElement("untid")]
        [Browsable(false)]
        public Guid? InstanceUntID { get; set; }

        [XmlElement("untnr")]
        public int? InstanceUntNr { get; set; }

        [XmlElement("untname")]
        public string InstanceUntName { get; set; }

        [XmlElement("nieid")]
        [Browsable(false)]
        public Guid? InstanceNiedID { get; set; }

        [XmlElement("niednr")]
        public int? InstanceNiedNr { get; set; }

        [XmlElement("niedname")]
        public string InstanceNiedName { get; set; }

        /// <summary>
        /// Browsable(false) keeps this out of the grid.
        /// </summary>
        [XmlElement("typ")]
        [Browsable(false)]
        public int InstanceType { get; set; }

        [XmlElement("prozent")]
        public int ProgressPercent { get; set; }

        /// <summary>
        /// Grid-only text derived from InstanceState; XmlIgnore keeps it out of the XML. Any value
        /// other than Open, InProgress or Done shows "nicht ermittelbar".
        /// </summary>
        [XmlIgnore]
        [DisplayName("Status")]
        public string InstanceStateForDisplay
        {
            get
            {
                string stateStatus = "nicht ermittelbar";
                switch (InstanceState)
                {
                    case (int)FmwVLService.InstanceState.Open:
                        stateStatus = "Offen";
                        break;
                    case (int)FmwVLService.InstanceState.InProgress:
                        stateStatus = "In Arbeit";
                        break;
                    case (int)FmwVLService.InstanceState.Done:
                        stateStatus = "Erledigt";
                        break;
                }
                return stateStatus;
            }
        }

        /// <summary>
        /// Reads the same source as OrderTransactionState, so both columns always show the same
        /// text.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Auftragsstatus")]
        public string OrderState
        {
            get
            {
                if (OrderTransactionStateIntern == null)
                {
                    return null;
                }
                return OrderTransactionStateIntern.GetDescription();
            }
        }

        /// <summary>
        /// Nur zum Ablesen für die Anzeige im Raster
        /// </summary>
        [XmlIgnore]
        [DisplayName("Abwicklungsstatus (Auftrag)")]
        public string OrderTransactionState
        {
            get
            {
                if (OrderTransactionStateIntern == null)
                {
                    return null;
                }
                return OrderTransactionStateIntern.GetDescription();
            }
        }
        /// <summary>
        /// Nur zum Ablesen für die Anzeige im Raster
        /// </summary>
        [XmlIgnore]
        [DisplayName("Abrechnungsstatus (Auftrag)")]
        public string OrderSettlementState
        {
            get
            {
                if (OrderSettlementStateIntern == null)
                {
                    return null;
                }
                return OrderSettlementStateIntern.GetDescription();
            }
        }

        /// <summary>
        /// Nullable so a missing order state shows an empty grid cell instead of a default enum
        /// description.
        /// </summary>
        [XmlElement("auftragabwicklungsstatus")]
        [Browsable(false)]
        public TransactionState? OrderTransactionStateIntern { get; set; }
        [XmlElement("auftragabrechnungsstatus")]
        [Browsable(false)]
        public SettlementState? OrderSettlementStateIntern { get; set; }
        #endregion

        /// <summary>
        /// The ShouldSerialize methods let XmlSerializer omit the element when the value is null or
        /// a placeholder, e.g. 0, Guid.Empty or DateTime.MinValue; on read the property then stays
        /// null.
        /// </summary>
        public bool ShouldSerializeInstanceYear()
        {
            return InstanceYear != null && InstanceYear > 0;
        }
        public bool ShouldSerializeInstanceOrderCreationYear()
        {
            return InstanceOrderCreationYear != null && InstanceOrderCreationYear > 0;
        }
        public bool ShouldSerializeInstanceOrderCreationNumber()
        {
            return InstanceOrderCreationNumber != null && InstanceOrderCreationNumber > 0;
        }
        public bool ShouldSerializeInstanceOrderID()
        {
            return InstanceOrderID != null && InstanceOrderID > 0;
        }
        public bool ShouldSerializeInstanceOrderArtID()
        {
            return InstanceOrderArtID != null && InstanceOrderArtID > 0;
        }
        public bool ShouldSerializeInstanceSubOrderNumber()
        {
            return InstanceSubOrderNumber != null && InstanceSubOrderNumber > 0;
        }
        public bool ShouldSerializeInstanceSubOrderID()
        {
            return InstanceSubOrderID != null && InstanceSubOrderID > 0;
        }
        public bool ShouldSerializeInstanceSubOrderArtID()
        {
            return InstanceSubOrderArtID != null && InstanceSubOrderArtID > 0;
        }
        /// <summary>
        /// DateTime.MinValue counts as unset, so it is never written.
        /// </summary>
        public bool ShouldSerializeInstanceCreationDate()
        {
            return InstanceCreationDate != null && InstanceCreationDate > DateTime.MinValue;
        }
        public bool ShouldSerializeInstanceCreationEmployeeNumber()
        {
            return InstanceCreationEmployeeNumber != null && InstanceCreationEmployeeNumber > 0;
        }
        public bool ShouldSerializeInstancePhantasyID()
        {
            return InstancePhantasyID != null && InstancePhantasyID != Guid.Empty;
        }
        public bool ShouldSerializeInstanceStandortNumber()
        {
            return InstanceStandortNumber != null && InstanceStandortNumber > 0;
        }
        public bool ShouldSerializeInstanceRegisterNumber()
        {
            return InstanceRegisterNumber != null && InstanceRegisterNumber > 0;
        }
        public bool ShouldSerializeInstanceMonth()
        {
            return InstanceMonth != null && InstanceMonth > 0;
        }
        public bool ShouldSerializeInstanceDay()
        {
            return InstanceDay != null && InstanceDay > DateTime.MinValue;
        }

        public bool ShouldSerializeInstanceUntID()
        {
            return InstanceUntID != null && InstanceUntID != Guid.Empty;
        }
        public bool ShouldSerializeInstanceUntNr()
        {
            return InstanceUntNr != null && InstanceUntNr > 0;
        }
        public bool ShouldSerializeInstanceNiedID()
        {
            return InstanceNiedID != null && InstanceNiedID != Guid.Empty;
        }
        public bool ShouldSerializeInstanceNiedNr()
        {
            return InstanceNiedNr != null && InstanceNiedNr > 0;
        }
    }
}
