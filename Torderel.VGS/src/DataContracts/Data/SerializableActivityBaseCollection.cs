using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Process steps written inside a "prozesspunkte" wrapper element.
    /// </summary>
    public class SerializableActivityBaseCollection
        : SerializableCollection<IActivityBase, ActivityBase>
    {
        protected override string ParentElement
        {
            get { return "prozesspunkte"; }
        }
    }
}
