namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    #region Using Directives

    using System.Collections.Generic;
    using System.DirectoryServices.AccountManagement;
    using Torderel.ConfigDB.Helpers.PrincipalContextManager.Logic;

    #endregion

    /// <summary>
    ///     Eine Implementierung von einem User Principal für .Net Principals.
    /// </summary>
    internal class DotNetUserPrincipal : IUserPrincipal
    {
        #region Fields

        /// <summary>
        ///     .Net Principal
        /// </summary>
        private readonly UserPrincipal _principal;

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="DotNetUserPrincipal" /> Klasse.
        /// </summary>
        /// <param name="principal">Benutzerprinzipal</param>
        /// <param name="principalContext">Prinzipalkontext des Benutzers</param>
        public DotNetUserPrincipal(UserPrincipal principal, IPrincipalContext principalContext)
        {
            // Name, Sid and UserPrincipalName are copied once here, so later changes on the
            // wrapped principal are not reflected. The principal and its Sid must not be null.
            this.PrincipalContext = principalContext;
            this._principal = principal;
            this.Name = this._principal.Name;
            this.Sid = this._principal.Sid.Value;
            this.UserPrincipalName = this._principal.UserPrincipalName;
        }

        #endregion Fields

        #region Public Properties

        /// <summary>
        ///     Holt den Namen des Prinzipals.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     Holt die SID des Prinzipals.
        /// </summary>
        public string Sid { get; private set; }

        /// <summary>
        ///     Der Kontext, in dem der Benutzerprinzipal gelegt hat.
        /// </summary>
        public IPrincipalContext PrincipalContext { get; private set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        ///     Holt die Prinzipale der Autorisierungsgruppen des Benutzerprinzipals.
        /// </summary>
        /// <returns>Alle Gruppenprinzipale der Autorisierungsgruppen des Benutzerprinzipals</returns>
        public IEnumerable<IPrincipal> GetAuthorizationGroups()
        {
            // The returned collection is enumerated lazily, so directory errors can surface while
            // the caller iterates rather than at this call.
            var authorizationGroupPrinciples = this._principal.GetAuthorizationGroups();

            foreach (var authorizationGroupPrinciple in authorizationGroupPrinciples)
            {
                // Only group principals are returned; any other principal type in the result is
                // skipped.
                if (authorizationGroupPrinciple is GroupPrincipal groupPrincipal)
                {
                    // Each group gets a context wrapper from its own Context, which may be the
                    // domain or the machine.
                    var principalContext = new DotNetPrincipalContext(groupPrincipal.Context);
                    var newGroupPrincipal = new DotNetGroupPrincipal(groupPrincipal, principalContext);
                    yield return newGroupPrincipal;
                }
            }
        }

        /// <summary>
        ///     Geben zurück, wenn der Benutzerprinzipal in der Gruppe enthalten wird.
        /// </summary>
        /// <param name="groupPrincipal">Gruppenprinzipal zu vergleichen</param>
        /// <returns>Ob der User-Principal im Gruppenprinzipal enthalten ist, oder nicht</returns>
        public bool IsMemberOf(IGroupPrincipal groupPrincipal)
        {
            // The argument must not be null, and its wrapped .NET principal is what the check runs
            // against.
            return this._principal.IsMemberOf(groupPrincipal.GetOriPrincipal());
        }

        /// <summary>
        /// Holt den User Principal Name (UPN) des Benutzers.
        /// </summary>
        public string UserPrincipalName { get; private set; }

        /// <summary>
        ///     Gibt den .NET Prinzipal frei.
        /// </summary>
        public void Dispose()
        {
            // This releases the wrapped principal; the copied Name, Sid and UserPrincipalName stay
            // readable.
            this._principal?.Dispose();
        }

        #endregion Public Methods
    }
}
