namespace Torderel.Framework.ObjectBuilder {
    
    /// <summary>
    ///     Optimizes reflection usage if generated file is present.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Zero Reflection Optimizer mgen.exe", "4.0.0.0")]
    public static class ZeroReflectionOptimizer {
        
        /// <summary>
        ///     Gets the ZeroReflectionProvider for Type <paramref name="reflectedType"/>.
        /// </summary>
        /// <param name="reflectedType">Type.</param>
        /// <returns>ZeroReflectionProvider or null.</returns>
        public static global::Torderel.Framework.ObjectBuilder.IZeroReflectionProvider GetZeroReflectionProvider(global::System.Type reflectedType) {
            // Only the exact type matches, so a subclass of any of these workspaces gets null.
            // Each call creates a new provider, which holds no state of its own.
            if ((reflectedType == typeof(global::Torderel.Framework.Windows.Forms.DeckWorkspace))) {
                return new global::Torderel.Framework.ObjectBuilder.Generated.TorderelFrameworkWindowsFormsDeckWorkspace_ZeroReflectionProvider();
            }
            if ((reflectedType == typeof(global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace))) {
                return new global::Torderel.Framework.ObjectBuilder.Generated.TorderelFrameworkWindowsFormsExtendedDeckWorkspace_ZeroReflectionProvider();
            }
            if ((reflectedType == typeof(global::Torderel.Framework.Windows.Forms.TabWorkspace))) {
                return new global::Torderel.Framework.ObjectBuilder.Generated.TorderelFrameworkWindowsFormsTabWorkspace_ZeroReflectionProvider();
            }
            if ((reflectedType == typeof(global::Torderel.Framework.Windows.Forms.ZoneWorkspace))) {
                return new global::Torderel.Framework.ObjectBuilder.Generated.TorderelFrameworkWindowsFormsZoneWorkspace_ZeroReflectionProvider();
            }
            // Every type not listed above yields null. A new workspace type needs its own check
            // here.
            return null;
        }
    }
}
