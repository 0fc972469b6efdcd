namespace TORDEREL.PDFIntegration.Interop.PDFDirectorBase {
    
    
    /// <summary>
    /// z.B. für Verschlüsselung von PDF: Interface für COM-Interface IPDFSecuritySettings aus dem PDFCreator
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("50E6A6B1-D066-42CF-9901-15A118EB7A6C")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IPDFSecuritySettings {
        
        /// <summary>
        /// Backed by COM: calls go through the runtime to the COM object, and DispId 10 has to
        /// match the dispatch ID the COM interface declares.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        int CompleteSecuritySettings();
    }
}
