using System;

namespace Torderel.IXRENEX.Business
{
    /// <summary>
    /// The running module's context: where the program lies, its version, and the client and
    /// consultation case currently worked on.
    /// </summary>
    public interface IApplicationContext
    {
        /// <summary>Directory of the program and its vendor files (catalogues, page patterns).</summary>
        string ProgramDirectory { get; set; }

        /// <summary>Version of the component, stored with every filed record.</summary>
        string CompVersion { get; set; }

        /// <summary>SDD guid of the current client.</summary>
        Guid ClientGuid { get; set; }

        /// <summary>Internal id of the current consultation case.</summary>
        int IdBeratungsanlassIntern { get; set; }
    }
}
