using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// History entries wrapped in the "historyinfos" element.
    /// </summary>
    public class SerializableHistoryInfoCollection
        : SerializableCollection<IHistoryInfo, HistoryInfo>
    {
        protected override string ParentElement
        {
            get { return "historyinfos"; }
        }
    }
}
