namespace Torderel.VGS.ServiceContracts
{
    using System;
    using System.Collections.Generic;

    using Torderel.VGS.Core;

    /// <summary>
    /// Contract of the VGS server (reached through the work item's remote services). Lists and
    /// processes travel as XML strings of the Torderel.VGS data classes; GetProcess returns them
    /// compressed (DataCompressor).
    /// </summary>
    public interface IVGSManager
    {
        /// <summary>Tree of the process templates, filtered by the given parameters (XML of a TreeEntryList).</summary>
        string GetTreeEntryList(IDictionary<VGSParameterKeys, string> parameters);

        /// <summary>Saves the given tree entries (XML of a TreeEntryList).</summary>
        void SaveTreeEntryList(string serializedTreeEntries);

        /// <summary>Process by ProcessID/ProcessVersion, as compressed XML of a ProcessList.</summary>
        string GetProcess(IDictionary<VGSParameterKeys, string> parameters);

        /// <summary>Export text of a released process version.</summary>
        string GetExportItem(int processId, int version);

        /// <summary>Maps guids to ids (and back) for the given converter type (XML of a ConverterItemList in and out).</summary>
        string GetConvertedListOfIDs(string serializedConverterItems, string converterType);

        bool LockProcess(int processId);

        bool UnlockProcess(int processId);

        /// <summary>Stores a serialized function call under the guid that the started program receives.</summary>
        void SetFunctionCallData(string xml, Guid guid);
    }
}
