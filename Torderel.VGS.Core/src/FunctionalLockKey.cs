namespace Torderel.VGS.Core
{
    public static class FunctionalLockKey
    {
        /// <summary>
        /// Führt im DAP-Modul DokumentenKontrollieren zum anfordern einer Aktivitätenbaum editieren Sperre.
        /// If this key is set within UpdateEvent to DAP ('Lock' or 'Unlock'), it will cause the 
        /// operation 'lock' or 'unlock' on tree-edit functional lock.
        /// </summary>
        public const string TreeEdit = nameof(TreeEdit);
    }
}
