namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    using System.Collections;
    using System.Collections.Generic;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

    /// <summary>
    /// The contract helper of the browse contract (as the Inst and PFT contracts have theirs): the
    /// shared helper of the SDD business core.
    /// </summary>
    public static class SddHelper
    {
        public static IList GetCollection(IDataObject dataObject, Dictionary<string, IList> collectionDictionary, string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(dataObject, collectionDictionary, key);
        }
    }
}
