using System.ComponentModel;

using Torderel.VGS.Data;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Reads entries of the program catalogue.
    /// </summary>
    public interface IProgramReader
    {
        #region Methods

        ProgramData ReadProgramData(ICallingFunction callingFunction);

        /// <summary>
        /// Returns a BindingList, so bound views see items that are added or removed later.
        /// </summary>
        BindingList<ProgramData> ReadPrograms();

        #endregion Methods
    }
}
