// Stand-in for the external interface assembly of the document archive product (DDMA,
// Torderel.Ixrenex.DDMA.External.Interface), which is not part of this source tree: the members the
// VVpro code calls. The working archive stand-in that implements it is added beside it.
namespace Torderel.Ixrenex.DDMA.External.Interface
{
    using System;

    /// <summary>
    /// Results of the archive's calls.
    /// </summary>
    public enum ErrorCodes
    {
        OK = 0,
        NoError = OK,
        None = OK,
        Cancel,
        EXCEPTION_OCCURRED,
        DDMANotAccessible,
        DocumentNotFound,
        BelegsourceNotSupported,
        DigiBelegFileTooLarge,
        DigiBelegFileTypeNotAllowed,
        MultiPageDocument,
        MultipageDocumentsAreNotAllowed
    }

    /// <summary>
    /// The document archive as the VVpro program uses it.
    /// </summary>
    public partial interface IDDMAManager
    {
        /// <summary>True when the document archive is installed.</summary>
        bool IsDDMAInstalled();

        /// <summary>The exception behind the last call that returned EXCEPTION_OCCURRED.</summary>
        Exception GetLatestOccurredException();
    }
}
