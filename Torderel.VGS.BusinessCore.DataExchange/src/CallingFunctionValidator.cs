using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.Framework.Diagnostics;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Rewrites calling function links during import and owns the temp files it creates. Dispose
    /// deletes them.
    /// </summary>
    public class CallingFunctionValidator : IDisposable
    {
        private readonly Importer importer;
        private readonly HashSet<string> createdFiles = new HashSet<string>();

        public CallingFunctionValidator(Importer importer)
        {
            this.importer = importer;
        }

        public void ValidateProcess(IProcess process)
        {
            Guard.ArgumentNotNull(process, "process");

            IList<ICallingFunction> callingFunctions = process.ActivitiesBase.SelectMany(x => x.CallingFunctions.ToArray()).ToList();

            ValidateProcessLinks(callingFunctions);
            ValidateFileLinks(callingFunctions);
        }

        public void ValidateTreeEntryList(ITreeEntryList treeEntryList)
        {
            Guard.ArgumentNotNull(treeEntryList, "treeEntryList");

            // Tree entries get only the file link check; entries without a calling function are
            // skipped.
            IList<ICallingFunction> callingFunctions = treeEntryList.Select(x => x.TreeCallingFunction).Where(y => y != null).ToList();
            ValidateFileLinks(callingFunctions);
        }

        private void ValidateProcessLinks(IEnumerable<ICallingFunction> callingFunctions)
        {
            // Evaluate existence of process references
            foreach (var function in callingFunctions.Where(x =>
                       x.FunctionKey == "VGS00008" ||
                       x.FunctionKey == "VGS00010"))
            {
                string processGuid =
                    function.GetFunctionParameterValue(VGSParameterKeys.PROCESS_UNIQUEID_LINK);

                string activityUniqueIdTarget =
                    function.GetFunctionParameterValue(VGSParameterKeys.UNIQUE_IDENTIFIER);

                // A missing or empty process GUID marks both flags false without a lookup.
                if (!string.IsNullOrEmpty(processGuid))
                {
                    IProcess process = importer.GetProcess(processGuid);

                    function.SetFunctionParameter(VGSParameterKeys.VGSCID_ACTIVITY_EXISTS,
                        process != null ? Boolean.TrueString : Boolean.FalseString);

                    // True only when the process exists and one of its activities has the target
                    // unique ID.
                    function.SetFunctionParameter(VGSParameterKeys.VGSCID_INNER_PROCESS_EXISTS,
                        process != null && process.ActivitiesBase.Any(x => x.ActivityUniqueID == activityUniqueIdTarget)
                            ? Boolean.TrueString
                            : Boolean.FalseString);
                }
                else
                {
                    function.SetFunctionParameter(VGSParameterKeys.VGSCID_ACTIVITY_EXISTS,
                        Boolean.FalseString);

                    function.SetFunctionParameter(VGSParameterKeys.VGSCID_INNER_PROCESS_EXISTS,
                        Boolean.FalseString);
                }
            }
        }

        private void ValidateFileLinks(IEnumerable<ICallingFunction> callingFunctions)
        {
            // Only links with function key VGS00001 have their link rewritten.
            foreach (var function in callingFunctions.Where(x => x.FunctionKey == "VGS00001"))
            {
                var functionParamValue =
                    function.GetFunctionParameterValue(VGSParameterKeys.LINK);

                if (!string.IsNullOrEmpty(functionParamValue))
                {
                    string filePath;
                    // An embedded copy takes precedence over any file on disk with the same
                    // reference.
                    if (importer.EmbeddedFiles.FileEmbedded(functionParamValue))
                    {
                        filePath = CreateFile(functionParamValue);
                    }
                    else
                    {
                        // Every "$" is replaced by the import file's directory, so "$\docs\a.pdf"
                        // imported from C:\in\x.exp becomes C:\in\docs\a.pdf. That path is used
                        // only if a file or directory exists there; otherwise the original value
                        // goes through DataPath.WithoutPlaceholder.
                        var referencedFilePath = functionParamValue.Replace("$", Path.GetDirectoryName(importer.FilePath));
                        filePath = File.Exists(referencedFilePath) || Directory.Exists(referencedFilePath)
                            ? referencedFilePath
                            : DataPath.WithoutPlaceholder(functionParamValue, null);
                    }

                    function.SetFunctionParameter(VGSParameterKeys.LINK, filePath);
                }
            }
        }

        private string CreateFile(string filePath)
        {
            string newFilePath = importer.EmbeddedFiles.GetTempFilePath(filePath);
            try
            {
                if (!File.Exists(newFilePath))
                {
                    // Creates an empty file only when none exists yet. Disposing the stream
                    // releases the handle so the file can be deleted later.
                    File.Create(newFilePath).Dispose();
                }

                // A pre-existing file at the temp path is recorded too, so it is deleted on
                // disposal. The set keeps a path shared by several links only once.
                createdFiles.Add(newFilePath);
                return newFilePath;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            catch (PathTooLongException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        private void RemoveCreatedFiles()
        {
            foreach (var file in createdFiles)
            {
                if (File.Exists(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (IOException)
                    {
                        return;
                    }
                    catch (NotSupportedException)
                    {
                        return;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        return;
                    }
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            RemoveCreatedFiles();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
