/*
 * Extension method that fills a BusinessServerDataPathInfo from the business (placeholder) server
 * through BusinessServerDataPathManagementProxy. The remote call is skipped only when every
 * requested flag is already set and IsAvailable is not among them, so availability is fetched
 * again every time once it has been recorded. Otherwise the proxy is asked for the requested
 * levels, and only the field groups named in infoLevelRequired are copied back from its answer,
 * each ORing its flag into ValidInfoLevels.
 */
namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
	public static class BusinessServerDataPathInfoLoader
	{
		/// <summary>
		/// Befüllt das Objekt mit allen geforderten Datenpfadinformationen von dem Geschäftsserver (Platzhalterserver)
		/// </summary>
		public static void LoadData (this BusinessServerDataPathInfo datapathInfo, string targetServerName, string compId, string dataCat, DatapathInfoLevel infoLevelRequired)
		{
            // No further update is required, if there is no change for InfoLevel
            if (BusinessServerDataPathInfo.CheckInfoLevel(datapathInfo.ValidInfoLevels, infoLevelRequired)
				&& !BusinessServerDataPathInfo.CheckInfoLevel(datapathInfo.ValidInfoLevels, DatapathInfoLevel.IsAvailable))
			{
				return;
			}

			BusinessServerDataPathInfo retInfo = BusinessServerDataPathManagementProxy.Instance.GetDatapathInfo(targetServerName, compId, dataCat, datapathInfo, infoLevelRequired);

			// Runs only when the request contains every bit of DatapathReference; both reference
			// fields are then copied together.
			if ((infoLevelRequired & DatapathInfoLevel.DatapathReference) == DatapathInfoLevel.DatapathReference)
			{
				datapathInfo.ReferenceIndex = retInfo.ReferenceIndex;
				datapathInfo.ReferenceHost = retInfo.ReferenceHost;
				datapathInfo.ValidInfoLevels |= DatapathInfoLevel.DatapathReference;
			}

			// Any of the three modes, plain Dpid, DpidRecover or DpidOverride, copies the path id
			// from the server's answer.
			if ((infoLevelRequired & DatapathInfoLevel.Dpid) == DatapathInfoLevel.Dpid
				|| (infoLevelRequired & DatapathInfoLevel.DpidRecover) == DatapathInfoLevel.DpidRecover
				|| (infoLevelRequired & DatapathInfoLevel.DpidOverride) == DatapathInfoLevel.DpidOverride)
			{
				datapathInfo.Dpid = retInfo.Dpid;
                if (!string.IsNullOrWhiteSpace(datapathInfo.Dpid))
                {
                    datapathInfo.ValidInfoLevels |= DatapathInfoLevel.Dpid;
                }
            }

			if ((infoLevelRequired & DatapathInfoLevel.Description) == DatapathInfoLevel.Description)
			{
				datapathInfo.Description = retInfo.Description;
				datapathInfo.ValidInfoLevels |= DatapathInfoLevel.Description;
			}

			if ((infoLevelRequired & DatapathInfoLevel.Unc) == DatapathInfoLevel.Unc)
			{
				datapathInfo.Unc = retInfo.Unc;
				datapathInfo.ValidInfoLevels |= DatapathInfoLevel.Unc;
			}

			// Availability is copied only when it was requested, so a request without this flag
			// leaves the old value in place.
			if ((infoLevelRequired & DatapathInfoLevel.IsAvailable) == DatapathInfoLevel.IsAvailable)
			{
				datapathInfo.IsAvailable = retInfo.IsAvailable;
				datapathInfo.ValidInfoLevels |= DatapathInfoLevel.IsAvailable;
			}
		}
	}
}
