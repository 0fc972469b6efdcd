using System;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.Dataelements;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Holds the enumeration data elements (choice lists) the forms use, looked up once from the
    /// project inventory.
    /// </summary>
    public class VVproDatenelemente : IVVproDatenelemente
    {
        public VVproDatenelemente(IDataelementManager dataelementManager)
        {
            // The manager is required, because every list below is read from it.
            if (dataelementManager == null)
                throw new ArgumentNullException("dataelementManager");

            // Every lookup below uses this inventory name; if it is renamed, all of the lists
            // break together.
            IProjectInventory inventory = dataelementManager.GetProjectInventory("Torderel.Ixrenex.VVpro.ProjectInventory");

            deSachverhalt   = inventory.GetDataelement<ISingleValueEnumerationDataelement>(10003);
            deCountryEU     = inventory.GetDataelement<ISingleValueEnumerationDataelement>(5);
            deCountryAll    = inventory.GetDataelement<ISingleValueEnumerationDataelement>(2);
            deCurrencyAll   = inventory.GetDataelement<ISingleValueEnumerationDataelement>(3);
            // Reads the same data element, 3, as deCurrencyAll, so both properties enumerate the
            // same values.
            deCurrencyEU    = inventory.GetDataelement<ISingleValueEnumerationDataelement>(3);
            deLanguagesISO639 = inventory.GetDataelement<ISingleValueEnumerationDataelement>(20);
        }

        public ISingleValueEnumerationDataelement deSachverhalt { get; set; }
        public ISingleValueEnumerationDataelement deCountryEU { get; set; }
        public ISingleValueEnumerationDataelement deCountryAll { get; set; }
        public ISingleValueEnumerationDataelement deCurrencyEU { get; set; }
        public ISingleValueEnumerationDataelement deCurrencyAll { get; set; }
        public ISingleValueEnumerationDataelement deLanguagesISO639 { get; set; }
    }

}
