using System.Collections.Generic;

#nullable enable
namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Flattens the NetApi32 share list into a share-name to path map.
    /// </summary>
    internal class NetShareGetter
    {
        public static IDictionary<string, string?> Get( string sharename )
        {
            List<IShareInformation> netShares = NetAndRoleNativeMethods.GetNetShares( sharename );
            var netShareDic = new Dictionary<string, string?>();
            foreach( IShareInformation netShare in netShares )
            {
                // Add throws on a duplicate share name, so the list is expected to hold each name
                // once.
                netShareDic.Add( netShare.Sharename, netShare.Path );
            }

            return netShareDic;
        }
    }
}
