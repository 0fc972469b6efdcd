namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    public interface IBusinessServerDatapathInfo
    {

        /// <summary>
        /// ValidInfoLevels tells which of the other properties hold valid data.
        /// </summary>
        DatapathInfoLevel ValidInfoLevels { get; }               
        int              ReferenceIndex { get; }                        
        string             ReferenceHost { get; }                       
        string                       Dpid { get; }                       
        string                        Unc { get; }                       
        string                Description { get; }
    }
}
