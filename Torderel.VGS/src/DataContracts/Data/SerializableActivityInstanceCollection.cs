using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Instance steps under "instanzpunkte", deserialized as ActivityInstance.
    /// </summary>
    public class SerializableActivityInstanceCollection : SerializableCollection<IActivityBase, ActivityInstance>
    {
        protected override string ParentElement
        {
            get { return "instanzpunkte"; }
        }

    }
}
