using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.VGS.BusinessCore.DataExchange.Data;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Core.Diagnostics.OPCodes;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    public class Exporter : DataExchangeBase
    {
        private HashSet<string> EmbeddedFiles { get; } = new HashSet<string>();

        public Exporter(string filePath, BusinessController businessController)
          : base(filePath, businessController)
        {
            ZipArchive = ZipArchiveExtension.CreateArchive(filePath);
        }

        public void Export(ITreeEntryList treeEntryList, bool embeddLinkedFiles)
        {
            TraceEvent.Trace(BusinessCoreComponent.BusinessCoreModule.Export, string.Empty);
            var processTreeEntries = ((TreeEntryList)treeEntryList).Where(x => x.ProcessUniqueID != null).ToList();
            var callingFunctions = ((TreeEntryList)treeEntryList).Where(x => x.TreeCallingFunction != null).Select(x => x.TreeCallingFunction).ToList();
            // The total counts processes plus tree calling functions, but only processes advance
            // ActualValue, so the bar may not reach its maximum.
            var progressEventArgs = new ProgressEventArgs(0, processTreeEntries.Count + callingFunctions.Count);
            OnRaiseProgressEvent(progressEventArgs);
            ExportFiles(callingFunctions, embeddLinkedFiles);
            // The tree is serialized only after ExportFiles has replaced the tree's linked paths
            // with placeholders, so this order must stay.
            ZipArchive.WriteContent(TreeZipContentName, DataSerializer.Serialize(treeEntryList));
            foreach (ITreeEntry treeEntry in processTreeEntries)
            {
                IProcess process = GetProcess(treeEntry);
                callingFunctions = process.ActivitiesBase.Where(x => x.CallingFunctions.Any()).SelectMany(x => x.CallingFunctions).ToList();
                ExportFiles(callingFunctions, embeddLinkedFiles);
                ZipArchive.WriteContent(treeEntry.ProcessUniqueID.ToLowerInvariant() + ".xml", DataSerializer.Serialize(process));
                progressEventArgs.ActualValue++;
                OnRaiseProgressEvent(progressEventArgs);
            }
        }

        private IProcess GetProcess(ITreeEntry treeEntry)
        {
            IDictionary<VGSParameterKeys, string> dictionary = new Dictionary<VGSParameterKeys, string>
      {
        {
          VGSParameterKeys.ProcessID,
          treeEntry.ProcessID.ToString()
        },
        {
          VGSParameterKeys.ProcessVersion,
          treeEntry.ProcessVersionReleased.ToString()
        },
        {
          VGSParameterKeys.BusinessWorkingContext,
          "NoLock"
        }
      };
            // FirstOrDefault yields null when the returned list is empty.
            return DataSerializer.Deserialize<ProcessList>(DataCompressor.DecompressString(VgsManager.GetProcess(dictionary))).FirstOrDefault();
        }

        private void EmbedFile(string fileName, string quotedPath)
        {
            // A file linked from several calling functions is embedded only once per export; a
            // second CreateEntryFromFile would add a duplicate entry.
            if (EmbeddedFiles.Contains(quotedPath))
                return;
            ZipArchive.CreateEntryFromFile(fileName, quotedPath, CompressionLevel.Optimal);
            EmbeddedFiles.Add(quotedPath);
        }

        private void ExportFiles(IList<ICallingFunction> callingFunctions, bool embeddLinkedFiles)
        {
            foreach (ICallingFunction callingFunction in callingFunctions)
            {
                ICallingParameter functionParameter = callingFunction.GetFunctionParameter(VGSParameterKeys.LINK);
                if (functionParameter != null)
                {
                    string path = functionParameter.Value;
                    // The parameter is rewritten in place before serialization, so the XML written
                    // afterwards holds the placeholder form, while the original path is kept in
                    // path to read the file from disk.
                    functionParameter.Value = DataPath.WithPlaceholder(functionParameter.Value);
                    // Missing files are skipped silently; their paths still get placeholders.
                    if (embeddLinkedFiles && System.IO.File.Exists(path))
                    {
                        // Colons become '?' so the placeholder path can serve as a zip entry name;
                        // the same string is the de-duplication key.
                        string quotedPath = functionParameter.Value.Replace(':', '?');
                        EmbedFile(path, quotedPath);
                    }
                }
            }
        }
    }
}
