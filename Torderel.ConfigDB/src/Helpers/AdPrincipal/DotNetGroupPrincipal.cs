namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    #region Using Directives

    using System.Collections.Generic;
    using System.DirectoryServices.AccountManagement;

    #endregion

    /// <summary>
    ///     Gruppenprinzipal, der in der .NET Welt verwendet wird.
    /// </summary>
    internal class DotNetGroupPrincipal : IGroupPrincipal
    {
        #region Fields

        /// <summary>
        ///     .NET Principal
        /// </summary>
        private readonly GroupPrincipal _principal;

        #endregion Fields

        #region Constructors and Destructors

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="DotNetGroupPrincipal" /> Klasse.
        /// </summary>
        /// <param name="principal">DotNet Group Principal</param>
        /// <param name="principalContext">Der Benutzerkontext</param>
        public DotNetGroupPrincipal(GroupPrincipal principal, IPrincipalContext principalContext)
        {
            // Name and Sid are copied once here, so later changes on the wrapped principal are not
            // reflected in them. The principal and its Sid must not be null.
            this.PrincipalContext = principalContext;
            this._principal = principal;
            this.Name = this._principal.Name;
            this.Sid = this._principal.Sid.Value;
        }

        #endregion Constructors and Destructors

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
        ///     Prinzipalkontext
        /// </summary>
        public IPrincipalContext PrincipalContext { get; private set; }

        /// <summary>
        ///     The  .Net Gruppenprinzipal.
        /// </summary>
        public Principal OriPrincipal => this._principal;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        ///     Liefert alle Benutzer einer Gruppe.
        /// </summary>
        /// <param name="recursive">
        ///     Gibt an, ob Untergruppenmitglieder im zurückgegebenenen Ergebnis enthalten sind.
        /// </param>
        /// <returns>
        ///     Ein <seealso cref="IEnumerable{IPrincipal}" /> mit den Benutzern der Gruppe.
        /// </returns>
        public IEnumerable<IPrincipal> GetMembers(bool recursive)
        {
            // Only user members are returned; groups and other principal types are skipped. With
            // recursive set to true, users of nested groups are still included.
            foreach (var member in this._principal.GetMembers(recursive))
            {
                if (member is UserPrincipal userPrincipal)
                {
                    // Each member gets a context wrapper built from its own Context, which can
                    // differ from the context of this group.
                    var principalContext = new PrincipalContextManager.Logic.DotNetPrincipalContext(userPrincipal.Context);
                    var userPrincipal2 = new DotNetUserPrincipal(userPrincipal, principalContext);
                    yield return userPrincipal2;
                }
            }
        }

        /// <summary>
        ///     Liefert den ursprünglichen .NET GroupPrincipal
        /// </summary>
        /// <returns>Der ursprüngliche GroupPrincipal</returns>
        public GroupPrincipal GetOriPrincipal()
        {
            return this._principal;
        }

        /// <summary>
        ///     Gibt den .NET Prinzipal frei.
        /// </summary>
        public void Dispose()
        {
            // This releases the same object that OriPrincipal and GetOriPrincipal hand out, so
            // neither may be used after Dispose.
            this._principal?.Dispose();
        }

        #endregion Public Methods
    }
}
