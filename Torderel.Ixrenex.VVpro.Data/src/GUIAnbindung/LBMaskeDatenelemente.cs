using Torderel.Ixrenex.VVpro.Interface.States; 
using Torderel.Framework.Dataelements;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Holds the language choice list for the service description form; it is null until assigned.
    /// </summary>
    public class LBMaskeDatenelemente : ILBMaskeDatenelemente
    {
        public ISingleValueEnumerationDataelement deSprachen { get; set; }
    }
}
