namespace Torderel.ConfigDB.Interfaces
{
    public interface IDnsHost
    {
        /// <summary>
        /// Der Hostname entspricht dem Ergebnis ae. 
        /// "System.Net.Dns.GetHostName()".
        /// </summary>
        string GetHostName { get; }

        /// <summary>
        /// Liefert dieselbe Zusammenstellung wie 
        /// "System.Net.Dns.GetHostEntry".
        /// </summary>
        IIPHostEntry GetIPHostEntry(string hostOrAddress);

        /// <summary>
        /// Es genuegt eine alias-Name als Eingabeparameter um 
        /// das Ergebnis zu bekommen.
        /// </summary>
        string GetIPHostEntryByAliasname(string aliasName);
    }
}
