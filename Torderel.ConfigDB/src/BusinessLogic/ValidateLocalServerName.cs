using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Erkennt Loopback-Servernamen und bildet sie auf den lokalen Maschinennamen ab.
    /// </summary>
    internal class ValidateLocalServerName
    {
        /// <summary>
        /// Normalisiert loopbacks in der Rückgabe, ansonsten identische Rückgabewerte bei keinem Problem.
        /// </summary>
        /// <param name="serverName">Der Server-Name, der getestet werden soll.</param>
        /// <returns>Der valide gemappte ServerName, bzw. der Orginalname</returns>
        public static string Validate(string serverName)
        {
            // Erkennen ip-loopback und mappen
            if(IsLoopBack(serverName))
            {
                // Any recognised loopback is replaced by the local machine name so it matches
                // entries stored under that name.
                return RedirectLocalMachine.LocalMachineName;
            }

            return serverName;
        }

        /// <summary>
        /// Prüft, ob ein ServerName ein Loopback ist. Wird als LokalerServer benötigt.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public static bool IsLoopBack(string serverName)
        {
            // Erkennen von normalen ip-adressen für loopback
            if(String.Compare("127.0.0.1", serverName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }

            // Erkennen von loopback "localhost" für loopback
            if(String.Compare("localhost", serverName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }

            // Erkennen ip-loopback bei IPv6 für loopback
            if(String.Compare("::1", serverName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prüft Collection aus ServerNamen und entfernt loopbacks aus der Collection.
        /// </summary>
        /// <param name="serverNames">Die Collection, die gecheckt werden soll.</param>
        /// <param name="serverNamesWithoutLoopBack">Die Collection ohne Loopbacks.</param>
        /// <returns>true, wenn Loopbacks vorhanden waren, ansonsten false.</returns>
        public static bool CheckAndRemoveLoopBackInList(IEnumerable<string> serverNames, out ICollection<string> serverNamesWithoutLoopBack)
        {
            List<string> noLoopBackList = new List<string>();
            bool loopBackFound = false;

            foreach(string name in serverNames)
            {
                // Erkennen von loopbacks
                if(IsLoopBack(name))
                {
                    loopBackFound = true;
                }
                else if(!String.IsNullOrWhiteSpace(name))
                {
                    noLoopBackList.Add(name);
                }
            }

            serverNamesWithoutLoopBack = noLoopBackList;
            return loopBackFound;
        }
    }
}
