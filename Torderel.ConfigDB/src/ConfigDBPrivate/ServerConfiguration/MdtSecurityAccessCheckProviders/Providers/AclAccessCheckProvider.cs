namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;

    using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
    using Torderel.ConfigDB.InternalSettings;
    using Torderel.ConfigDB.Logging;
    using Torderel.ConfigDB.Logging.AccessControl;

    /// <summary>
    /// ACL-Zugriffsprüfung
    /// </summary>
    internal class AclAccessCheckProvider : IAclAccessCheckProvider
    {
        #region Member

        private readonly IPartitionInfos m_PartitionInfos;
        private readonly IAcl m_Acl;

        #endregion

        #region Ctor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="partitionInfos">Partition-Infos</param>
        /// <param name="acl">ACL</param>
        public AclAccessCheckProvider(IPartitionInfos partitionInfos, IAcl acl)
        {
            this.m_PartitionInfos = partitionInfos;
            this.m_Acl = acl;
        }

        #endregion

        #region HasRightForUser


        /// <summary>
        /// Prüft ob eine SID Leserechte hat.
        /// </summary>
        /// <param name="sid">SID die prüfen soll</param>
        /// <returns>True wenn Leserechte vorhanden, sonst false.</returns>
        public bool HasRightForUserReadAccess(string sid)
        {
            var effectiveRights = new EffectiveRights();
            var useParallelGroupCheck = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceUseParallelGroupCheck;

            return useParallelGroupCheck
                ? this.ParallelHasRightForUserInternal(sid, effectiveRights, effectiveRights.HasReadRight)
                : this.HasRightForUserInternal(sid, effectiveRights, effectiveRights.HasReadRight);
        }

        /// <summary>
        /// Prüft ob die SID Schreibrechte hat.
        /// </summary>
        /// <param name="sid">SID die geprüft werden soll.</param>
        /// <returns>True wenn Schreiben vorhanden, sonst false.</returns>
        public bool HasRightForUserWriteAccess(string sid)
        {
            var effectiveRights = new EffectiveRights();
            var useParallelGroupCheck = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceUseParallelGroupCheck;

            return useParallelGroupCheck
                ? this.ParallelHasRightForUserInternal(sid, effectiveRights, effectiveRights.HasWriteRight)
                : this.HasRightForUserInternal(sid, effectiveRights, effectiveRights.HasWriteRight);
        }

        /// <summary>
        /// Order matters: any deny entry on the ACL rejects first, open access accepts second, and
        /// only then are entries scanned. Returns true as soon as the accumulated rights satisfy
        /// effectRightFunc; an empty account list yields false.
        /// </summary>
        private bool HasRightForUserInternal(string sid, EffectiveRights effectiveRights, Func<bool> effectRightFunc)
        {
            using (var mt = ConfigLog.StartMethodTracing(this, sid))
            {
                // Explizite Deny-Access-Rights in Netz-Freigabe werden nicht unterstützt
                if (this.m_Acl.HasDenyAccount)
                {
                    mt.SetReturnValue("AclHasDenyAccount -> return false");
                    return false;
                }

                // NullDacl in Netzfreigabe gefunden
                if (this.m_Acl.AllHavePermission)
                {
                    mt.SetReturnValue("AllHavePermission -> return true");
                    return true;
                }

                var accounts = this.m_Acl.GetAccounts();

                ConfigLog.TraceMessage(mt, "Calculating effective Rights from ACL...");

                foreach (var aceAccount in accounts)
                {
                    AccessControlLogging.Add("Ist SID {0}[{1}] in Konto={2}?", sid, ConvertSidFactory.GetInstance().GetNtAccountTextBySid(sid), aceAccount.ToString());

                    // Direct match compares SIDs ordinally ignoring case; every other entry is
                    // treated as a possible group and resolved through IsUserInRole.
                    if (string.Compare(sid, aceAccount.Sid, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        ConfigLog.TraceParam(mt, "UserSID. Adding", aceAccount.Sid);

                        AddEffectiveRights(aceAccount, effectiveRights);
                        AccessControlLogging.Add("ZU prüfende SID in ACL-Liste gefunden. Zugriffsrecht:{0} Zugriffstyp:{1}", aceAccount.AccessRight, aceAccount.AccessType);
                    }
                    else
                    {
                        ConfigLog.TraceParam(mt, "GroupSID. Checking IsInRole: ", aceAccount.Sid);

                        var isInRole = this.m_Acl.IsUserInRole(sid, aceAccount.Sid);

                        if (isInRole)
                        {
                            ConfigLog.TraceParam(mt, "UserSID is in role Of Group", sid);

                            AddEffectiveRights(aceAccount, effectiveRights);
                            AccessControlLogging.Add("SID gefunden in Gruppe. Zugriffsrecht:{0} Zugriffstyp:{1}", aceAccount.AccessRight, aceAccount.AccessType);
                        }
                    }

                    // Checked after every entry, so a denied entry seen later cannot revoke a
                    // grant already accepted.
                    if (effectRightFunc.Invoke())
                    {
                        mt.SetReturnValue("User has rights: YES");
                        return true;
                    }
                }

                mt.SetReturnValue("User has rights: NO");
            }

            return false;
        }

        /// <summary>
        /// One thread per ACL entry; rights are merged under lockObj. The same deny-first,
        /// open-access-second order applies as in the sequential path.
        /// </summary>
        private bool ParallelHasRightForUserInternal(string sid, EffectiveRights effectiveRights, Func<bool> effectRightFunc)
        {
            var lockObj = new object();
            var hasRight = false;

            using (var mt = ConfigLog.StartMethodTracing(this, sid))
            {
                // Explizite Deny-Access-Rights in Netz-Freigabe werden nicht unterstützt
                if (this.m_Acl.HasDenyAccount)
                {
                    mt.SetReturnValue("AclHasDenyAccount -> return false");
                    return false;
                }

                // NullDacl in Netzfreigabe gefunden
                if (this.m_Acl.AllHavePermission)
                {
                    mt.SetReturnValue("AllHavePermission -> return true");
                    return true;
                }

                var accounts = this.m_Acl.GetAccounts();

                ConfigLog.TraceMessage(mt, "Parallel Calculating effective Rights from ACL...");
                AccessControlLogging.Add("Parallel Calculating effective Rights from ACL...");

                var runningThreads = new ConcurrentBag<Thread>();

                foreach (var aceAccount in accounts)
                {
                    var thread = new Thread(() =>
                        {
                            var managedthreadId = Thread.CurrentThread.ManagedThreadId;
                            try
                            {
                                AccessControlLogging.Add("[{3}] Ist SID {0}[{1}] in Konto={2}?", sid, ConvertSidFactory.GetInstance().GetNtAccountTextBySid(sid), aceAccount.ToString(), managedthreadId);

                                if (string.Compare(sid, aceAccount.Sid, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    lock (lockObj)
                                    {
                                        ConfigLog.TraceParam(mt, "UserSID. Adding", aceAccount.Sid);

                                        AddEffectiveRights(aceAccount, effectiveRights);
                                        AccessControlLogging.Add("[{2}] ZU prüfende SID in ACL-Liste gefunden. Zugriffsrecht:{0} Zugriffstyp:{1}", aceAccount.AccessRight, aceAccount.AccessType, managedthreadId);
                                    }
                                }
                                else
                                {
                                    ConfigLog.TraceParam(mt, "GroupSID. Checking IsInRole: ", aceAccount.Sid);

                                    var isInRole = this.m_Acl.IsUserInRole(sid, aceAccount.Sid);

                                    if (isInRole)
                                    {
                                        lock (lockObj)
                                        {
                                            ConfigLog.TraceParam(mt, "UserSID is in role Of Group", sid);

                                            AddEffectiveRights(aceAccount, effectiveRights);
                                            AccessControlLogging.Add("[{2}] SID gefunden in Gruppe. Zugriffsrecht:{0} Zugriffstyp:{1}", aceAccount.AccessRight, aceAccount.AccessType, managedthreadId);
                                        }
                                    }
                                }

                                // hasRight is only ever set to true, under the lock, so the
                                // polling loop sees it once any worker reports the right.
                                lock (lockObj)
                                {
                                    if (effectRightFunc.Invoke())
                                    {
                                        hasRight = true;
                                    }
                                }
                            }
                            catch (ThreadAbortException)
                            {
                                AccessControlLogging.Add("[{1}] Die Access Check für Gruppe {0} ist abgebrochen.", aceAccount.Sid, managedthreadId);
                            }
                        });

                    runningThreads.Add(thread);

                    thread.Start();
                }

                // Busy-polls without sleeping until a worker reports the right or all threads have
                // finished.
                do
                {
                    if (Volatile.Read(ref hasRight))
                    {
                        foreach (var thread in runningThreads)
                        {
                            if (thread.IsAlive)
                            {
                                AccessControlLogging.Add("thread {0} abbrechen", thread.ManagedThreadId);
                                // Aborting surfaces as ThreadAbortException inside the worker,
                                // which is caught there and logged.
                                thread.Abort();
                            }
                        }

                        mt.SetReturnValue("Parallel Access Check User has rights: YES");
                        AccessControlLogging.Add("Parallel Access Check User has rights: YES");

                        return true;
                    }

                    var stillThreadsRun = false;
                    foreach (var thread in runningThreads)
                    {
                        if (thread.IsAlive)
                        {
                            stillThreadsRun = true;
                            break;
                        }
                    }

                    if (stillThreadsRun == false && !Volatile.Read(ref hasRight))
                    {
                        break;
                    }
                }
                while (true);

                // Reached only when every thread finished without true being observed, so the
                // result is forced to false.
                hasRight = false;

                mt.SetReturnValue("Parallel Access Check has rights: NO");
                AccessControlLogging.Add("Parallel Access Check User has rights: NO");
            }

            return hasRight;
        }

        /// <summary>
        /// Any type other than AccessAllowed, including an unset default, is counted as denied.
        /// </summary>
        private static void AddEffectiveRights(ISecurityAccessCheckAccount securityAccessCheckAccount, EffectiveRights effectiveRights)
        {
            if (securityAccessCheckAccount.AccessType == BusinessObjects.AccessType.AccessAllowed)
            {
                effectiveRights.AddAllowed(securityAccessCheckAccount.AccessRight);
            }
            else
            {
                effectiveRights.AddDenied(securityAccessCheckAccount.AccessRight);
            }
        }

        #endregion

        #region GetTrustees

        /// <summary>
        /// Liefert für den AclAccessCheckProvider alle ACE's als ConfigTrustees zurück
        /// </summary>
        /// <returns>Die ConfigTrustees</returns>
        public IConfigPartitionTrustee[] GetTrustees()
        {
            var accounts = this.m_Acl.GetAccounts();
            var configPartitionTrustees = new List<IConfigPartitionTrustee>();

            foreach (var securityAccessCheckAccount in accounts)
            {
                var trusteeType = this.m_Acl.GetTrusteeType(securityAccessCheckAccount);
                var configPartitionTrustee = this.m_Acl.GetConfigPartitionTrustee(securityAccessCheckAccount, this.m_PartitionInfos.ConfigDBPathNetworkView, trusteeType);
                configPartitionTrustees.Add(configPartitionTrustee);
            }

            return configPartitionTrustees.ToArray();
        }

        #endregion
    }
}
