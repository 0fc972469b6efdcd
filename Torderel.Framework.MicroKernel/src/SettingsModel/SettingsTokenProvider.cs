using Torderel.Framework.Utility;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Ein <see cref="TokenProviderBase"/> für Einstellungskontexte.
    /// </summary>
    public sealed class SettingsTokenProvider : TokenProviderBase
    {
        /// <summary>
        /// All four fields start as empty strings, so a token resolves to "" rather than null until
        /// its property is set.
        /// </summary>
        private string currentSettingsContextKey = string.Empty;
        private string currentSettingsContextName = string.Empty;
        private string activeSettingsContextKey = string.Empty;
        private string activeSettingsContextName = string.Empty;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SettingsTokenProvider"/> Klasse.
        /// </summary>
        public SettingsTokenProvider()
            : base(typeof(SettingsTokenProvider).ToString())
        {
            // Each token name registered here must have a matching case in ResolveToken. A missing
            // case makes that token resolve to null.
            AddToken("settings.context.active.key", ResolveToken, false);
            AddToken("settings.context.active.name", ResolveToken, false);
            AddToken("settings.context.current.key", ResolveToken, false);
            AddToken("settings.context.current.name", ResolveToken, false);
        }

        /// <summary>
        /// Ruft den aktiven <see cref="ISettingsContext"/> Schlüssel ab oder legt ihn fest.
        /// </summary>
        /// <value>
        /// Der aktive <see cref="ISettingsContext"/> Schlüssel.
        /// </value>
        public string ActiveSettingsContextKey
        {
            get { return activeSettingsContextKey; }
            set { activeSettingsContextKey = value; }
        }

        /// <summary>
        /// Ruft den Namen des aktiven <see cref="ISettingsContext"/> ab oder legt ihn fest.
        /// </summary>
        /// <value>
        /// Der Name des aktiven <see cref="ISettingsContext"/>.
        /// </value>
        public string ActiveSettingsContextName
        {
            get { return activeSettingsContextName; }
            set { activeSettingsContextName = value; }
        }

        /// <summary>
        /// Ruft den Namen des aktuellen <see cref="ISettingsContext"/> ab oder legt ihn fest.
        /// </summary>
        /// <value>
        /// Der Name des aktuellen <see cref="ISettingsContext"/>.
        /// </value>
        public string CurrentSettingsContextName
        {
            get { return currentSettingsContextName; }
            set { currentSettingsContextName = value; }
        }

        /// <summary>
        /// Ruft den aktuellen <see cref="ISettingsContext"/> Schlüssel ab oder legt ihn fest.
        /// </summary>
        /// <value>
        /// Der aktuelle <see cref="ISettingsContext"/> Schlüssel.
        /// </value>
        public string CurrentSettingsContextKey
        {
            get { return currentSettingsContextKey; }
            set { currentSettingsContextKey = value; }
        }



        /// <summary>
        /// Values are read when the token is resolved, not when it is registered, so later setter
        /// calls take effect on the next resolution.
        /// </summary>
        private string ResolveToken(string token, string parameters, object resolveContext)
        {
            // The comparison is ordinal and case-sensitive, so the token text must match the
            // registered name exactly.
            switch (token)
            {
                case "settings.context.active.key":
                    return activeSettingsContextKey;

                case "settings.context.active.name":
                    return activeSettingsContextName;

                case "settings.context.current.key":
                    return currentSettingsContextKey;

                case "settings.context.current.name":
                    return currentSettingsContextName;
            }
            // Reached only for token names without a case above. None of the names registered in
            // the constructor get here.
            return null;
        }
    }
}
