using System;
using System.IO;
using Torderel.VGS.BusinessCore.DataExchange.Data;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;

namespace Torderel.VGS.BusinessCore.DataExchange
{
  /// <summary>
  /// Updates a link to an external file with
  /// the imported file path
  /// </summary>
  public class LinkUpdater
  {
    #region Properties
    private BusinessController BusinessController { get; }
    private EmbeddedFiles EmbeddedFiles { get; }
    private LinkImportOptions LinkImportOptions { get; }

    /// <summary>
    /// A message of importing error
    /// </summary>
    public string ErrorMessage { get; private set; }

    #endregion Properties

    #region Constructors
    /// <summary>
    /// A LinkUpdater updates a link to an external file with
    /// the imported file path
    /// </summary>
    /// <param name="embeddedFiles">A files embedded in the export file</param>
    /// <param name="linkImportOptions">A link Importer options</param>
    /// <param name="businessController">BusinessController
    /// for the path placeholders</param>
    public LinkUpdater(EmbeddedFiles embeddedFiles,
      LinkImportOptions linkImportOptions,
      BusinessController businessController)
    {
      EmbeddedFiles = embeddedFiles;
      LinkImportOptions = linkImportOptions;
      BusinessController = businessController;
    }

    #endregion Constructors

    #region Method Members
    /// <summary>
    /// Updates a link to the external file with a new extracted path
    /// </summary>
    /// <param name="function">A new function for the TreeEntry</param>
    public bool UpdateLink(ICallingFunction function)
    {
      var archiveFile = function.GetFunctionParameterValue(VGSParameterKeys.LINK);
      var extractedFilePath = UpdateFile(archiveFile);
      // The link is rewritten only when a target path was produced and the file exists there,
      // including an existing copy left in place or a failed extraction over an old file.
      if (!string.IsNullOrEmpty(extractedFilePath) && File.Exists(extractedFilePath))
      {
        function.SetFunctionParameter(VGSParameterKeys.LINK,
          DataPath.WithPlaceholder(extractedFilePath));

        return true;
      }

      return false;
    }

    /// <summary>
    /// This method converts a path from a xml file
    /// to the correct file path with a respective place holder
    /// </summary>
    public static string ConvertToFilePath(string archiveFile,
      BusinessController businessController,
      LinkImportOptions linkImportOptions)
    {
      // An archive path ending in a separator has no file name and yields null, so no link is
      // changed.
      var fileName = Path.GetFileName(archiveFile);
      if (string.IsNullOrEmpty(fileName))
      {
        return null;
      }

      var targetFolderPath = linkImportOptions.TargetFolderPath ?? "";

      // Paths without a leading placeholder sign keep only their file name and are placed in the
      // target folder, which is the current directory when none is set.
      var isRelativePath = !archiveFile.StartsWith("$");
      if (isRelativePath)
      {
        return Path.Combine(targetFolderPath, fileName);
      }

      var filePath = archiveFile;
      // Placeholder paths with a parent segment are refused so the resolved path cannot climb
      // above the placeholder root.
      if (ContainsParentSegment(filePath))
      {
        return null;
      }

      return DataPath.WithoutPlaceholder(filePath, businessController.WorkItem);
    }

    private static bool ContainsParentSegment(string path)
    {
      var segments = path.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
      foreach (var segment in segments)
      {
        var trimmed = segment.Trim();
        // Any segment made only of two or more dots, after trimming spaces, counts as a parent
        // segment; a single dot does not.
        if (trimmed.Length >= 2 && trimmed.Trim('.').Length == 0)
        {
          return true;
        }
      }

      return false;
    }

    private string UpdateFile(string archiveFile)
    {
      var newFilePath = ConvertToFilePath(
        archiveFile,
        BusinessController,
        LinkImportOptions);

      if (string.IsNullOrEmpty(newFilePath))
      {
        return null;
      }

      // Extraction happens when the target is missing or in mode All, which overwrites; otherwise
      // an existing file is kept.
      var isOverwriting = LinkImportOptions.Mode == CopyMode.All;
      var extractOnlyWhenNewer = !File.Exists(newFilePath)
        || isOverwriting;

      if (extractOnlyWhenNewer)
      {
        try
        {
          EmbeddedFiles.
            Extract(archiveFile,
                    newFilePath,
                    isOverwriting);
        }
        catch (PathTooLongException ex)
        {
          // Extraction failures are recorded rather than thrown; only the last message is kept,
          // and the path is still returned.
          ErrorMessage = ex.Message;
        }
        catch (DirectoryNotFoundException ex)
        {
          ErrorMessage = ex.Message;
        }
        catch (IOException ex)
        {
          ErrorMessage = ex.Message;
        }
        catch (UnauthorizedAccessException ex)
        {
          ErrorMessage = ex.Message;
        }
        catch (InvalidDataException ex)
        {
          ErrorMessage = ex.Message;
        }
      }

      return newFilePath;
    }
    #endregion Method Members
  }
}
