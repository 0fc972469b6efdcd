namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    #region Using Directives

    using System;
    using System.DirectoryServices.AccountManagement;
    using Torderel.ConfigDB.Helpers.PrincipalContextManager.Factories;
    using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
    using Torderel.ConfigDB.Logging;
    using Torderel.ConfigDB.Logging.AccessControl;

    #endregion

    /// <summary>
    ///     .Net framework Principal Hersteller
    /// </summary>
    internal class DotNetPrincipalFactory : IDotNetPrincipalFactory
    {
        #region Private Methods

        /// <summary>
        ///     Erschaffen Sie einen User-Principal, der die gegebenen Parameter für einen gegebenen
        ///     Kontext passt.
        /// </summary>
        /// <param name="context">Kontext, in dem die Suche durchgeführt wird</param>
        /// <param name="type">identität des Objektes</param>
        /// <param name="value">Wert des identitaet</param>
        /// <returns>neuer Userprincipal</returns>
        private IUserPrincipal CreateUserPrincipalIntern(IPrincipalContext context, IdentityType type, string value)
        {
            // Every lookup failure is logged and ends in null, so callers only have to check for
            // null.
            try
            {
                // FindByIdentity returns null when nothing matches. That case reaches the final
                // return without any log entry here.
                var userPrincipal = UserPrincipal.FindByIdentity(context.OriPrincipalContext, type, value);

                if (userPrincipal != null)
                {
                    var dotNetUserPrincipal = new DotNetUserPrincipal(userPrincipal, context);

                    return dotNetUserPrincipal;
                }
            }
            catch (MultipleMatchesException)
            {
                // if multiple users match the CN we won't create a principal
                AccessControlLogging.Add(
                    "Es wurden mehrere Benutzerprinzipalobjekte in {0} gefunden, die dem aktuellen Benutzerobjekt entsprechen." + Environment.NewLine +
                    "Es kann von dem falsch konfigurierten Active Directory verursacht werden." + Environment.NewLine +
                    "Der Benutzerprizipal kann daher nicht generiert werden.",
                    context.ContextTypDesc);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the exception itself is not passed on.
                AccessControlLogging.Add(
                    "Benutzerprinzipal nicht von {0} Kontext generiert." + Environment.NewLine +
                    "Grund: {1}",
                    context.ContextTypDesc,
                    ex.Message);
            }

            // Null means no principal for this context, whether nothing was found or the lookup
            // failed.
            return null;
        }

        /// <summary>
        ///     Erschaffen Sie einen Gruppen-Principal, der die gegebenen Parameter für einen gegebenen
        ///     Kontext passt.
        /// </summary>
        /// <param name="context">Kontext, in dem gesucht werden soll</param>
        /// <param name="type">Art der Identität des Objektes</param>
        /// <param name="value">Wert der Identität des Objektes</param>
        /// <returns>Neuer Gruppenprinzipal</returns>
        private IGroupPrincipal CreateGroupPrincipalIntern(IPrincipalContext context, IdentityType type, string value)
        {
            try
            {
                // As with users, a miss gives null without logging, and errors are caught below.
                var groupPrincipal = GroupPrincipal.FindByIdentity(context.OriPrincipalContext, type, value);

                if (groupPrincipal != null)
                {
                    var dotNetGroupPrincipal = new DotNetGroupPrincipal(groupPrincipal, context);

                    return dotNetGroupPrincipal;
                }
            }
            catch (MultipleMatchesException)
            {
                // if multiple groups match the CN we won't create a principal
                AccessControlLogging.Add(
                    "Es wurden mehrere Gruppenprinzipalobjekte mit dem aktuellen Gruppenobjekt in {0} gefunden." + Environment.NewLine +
                    "Es kann von dem falsch konfigurierten Active Directory verursacht werden." + Environment.NewLine +
                    "Der Gruppenprizipal kann daher nicht generiert werden.",
                    context.ContextTypDesc);
            }
            catch (Exception ex)
            {
                AccessControlLogging.Add(
                    "Der Gruppenprinzipal kann nicht von {0} Kontext generiert." + Environment.NewLine +
                    "Grund: {1}",
                    context.ContextTypDesc,
                    ex.Message);
            }

            // Null means no group for this context, whether nothing was found or the lookup
            // failed.
            return null;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        ///     Erzeugen einen UserPrincipal aus SID
        /// </summary>
        /// <param name="userSid">SID des Prinzipales</param>
        /// <returns>Neuer Prinzipal </returns>
        public IUserPrincipal CreateUserPrincipal(string userSid)
        {
            // The trace scope covers all lookups, so the domain and machine results appear under
            // one method entry.
            using (var traceMethod = ConfigLog.StartMethodTracing(this))
            {
                var prinzipalContextManager = PrincipalContextManagerFactory.GetManager();

                IUserPrincipal principal = null;

                // The domain context is asked first, so a SID found there takes precedence over a
                // local account. Without a domain context, only the machine is searched.
                if (prinzipalContextManager.UsersDomainContext != null)
                {
                    principal = this.CreateUserPrincipalIntern(
                        prinzipalContextManager.UsersDomainContext,
                        IdentityType.Sid,
                        userSid);

                    ConfigLog.TraceParam(traceMethod, "Is DomainUser? ", (principal == null) ? "NO" : "YES");
                }

                // The machine fallback also runs when the domain lookup failed with an exception,
                // because that also leaves principal null.
                if (principal == null)
                {
                    principal = this.CreateUserPrincipalIntern(
                        prinzipalContextManager.MachineContext,
                        IdentityType.Sid,
                        userSid);

                    ConfigLog.TraceParam(traceMethod, "Is MachineUser? ", (principal == null) ? "NO" : "YES");
                }

                if (principal == null)
                {
                    // The account name is resolved only for the log text, so a failed lookup can
                    // be read by name as well as by SID.
                    var outputText = string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        "Benutzerprinzipal {0}[{1}] NICHT generiert.",
                        userSid,
                        ConvertSidFactory.GetInstance().GetNtAccountTextBySid(userSid));
                    AccessControlLogging.Add(outputText);

                    ConfigLog.TraceMessage(traceMethod, outputText);
                }
                else
                {
                    // A success log names the context the principal came from, which shows whether
                    // the domain or the machine matched.
                    AccessControlLogging.Add(
                        "Benutzerprinzipal {0}[{1}] aus {2} generiert",
                        principal.Name,
                        principal.Sid,
                        principal.PrincipalContext.ContextTypDesc);
                }

                return principal;
            }
        }

        /// <summary>
        ///     Erzeuge einen GruppenPrinzipal aus SID
        /// </summary>
        /// <param name="groupSid">SID der Gruppe.</param>
        /// <returns>Neuer Gruppenprinzipal</returns>
        public IGroupPrincipal CreateGroupPrincipal(string groupSid)
        {
            using (var traceMethod = ConfigLog.StartMethodTracing(this))
            {
                // Well-known SIDs skip the domain lookup and are resolved only against the machine
                // context.
                var isWellknown = ConvertSidFactory.GetInstance().IsWellknown(groupSid);

                var prinzipalContextManager = PrincipalContextManagerFactory.GetManager();

                IGroupPrincipal principal = null;

                // Both a domain context and a SID that is not well known are required before the
                // domain is asked.
                if (prinzipalContextManager.GroupsDomainContext != null && !isWellknown)
                {
                    principal = this.CreateGroupPrincipalIntern(
                        prinzipalContextManager.GroupsDomainContext,
                        IdentityType.Sid,
                        groupSid);

                    ConfigLog.TraceParam(traceMethod, "Is DomainGroup? ", (principal == null) ? "NO" : "YES");
                }

                // This runs for well-known SIDs, without a domain context, and after a failed
                // domain lookup.
                if (principal == null)
                {
                    principal = this.CreateGroupPrincipalIntern(
                        prinzipalContextManager.MachineContext,
                        IdentityType.Sid,
                        groupSid);

                    ConfigLog.TraceParam(traceMethod, "Is MachineGroup? ", (principal == null) ? "NO" : "YES");
                }

                // The failure is written to both the trace and the access control log.
                if (principal == null)
                {
                    var outputText = string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        "Gruppenprinzipal {0}[{1}] NICHT generiert.",
                        groupSid,
                        ConvertSidFactory.GetInstance().GetNtAccountTextBySid(groupSid));
                    ConfigLog.TraceMessage(traceMethod, outputText);
                    AccessControlLogging.Add(outputText);
                }
                else
                {
                    AccessControlLogging.Add(
                        "Gruppenprinzipal {0}[{1}] aus {2} generiert",
                        principal.Name,
                        principal.Sid,
                        principal.PrincipalContext.ContextTypDesc);
                }

                return principal;
            }
        }

        #endregion Public Methods
    }
}
