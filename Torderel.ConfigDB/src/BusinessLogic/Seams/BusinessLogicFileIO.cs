using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.AccessControl;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    class BusinessLogicFileIo : IBusinessLogicFileIO
    {
        public bool FileExists(string filePath)
        {
            // An empty string is rejected with the same ArgumentNullException as null. The other
            // members here do the same.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            return File.Exists(filePath);
        }

        public void FileDelete(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            // File.Delete does not throw when the file is absent.
            File.Delete(filePath);
        }

        public void CopyFile(string sourceFilePath, string targetFilePath)
        {
            if (string.IsNullOrEmpty(sourceFilePath))
            {
                throw new ArgumentNullException("sourceFilePath");
            }
            if (string.IsNullOrEmpty(targetFilePath))
            {
                throw new ArgumentNullException("targetFilePath");
            }
            // Does not overwrite. An existing target makes File.Copy throw IOException.
            File.Copy(sourceFilePath, targetFilePath);
        }

        public void SetNormalFileAttribute(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            // Normal replaces every other attribute, so hidden, archive and read-only flags are
            // all cleared.
            File.SetAttributes(filePath, FileAttributes.Normal);
        }

        public void RemoveReadOnlyFileAttribute(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            var fInfo = new FileInfo(filePath);
            if (fInfo.IsReadOnly)
            {
                // Clears only the ReadOnly bit and keeps the other attributes.
                var newAttributes = fInfo.Attributes & ~FileAttributes.ReadOnly;
                File.SetAttributes(fInfo.FullName, newAttributes);
            }
        }

        public string DirectoryOfFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            var fInfo = new FileInfo(filePath);
            // DirectoryName is null for a root path such as "C:\".
            return fInfo.DirectoryName;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public MemoryStream NewFileStream(string filePath, FileMode mode)
        {
            MemoryStream ms;
            using (var fs = new FileStream(filePath, mode))
            {
                ms = new MemoryStream();
                fs.CopyTo(ms);
                ms.Position = 0;
            }
            return ms;
        }

        public StreamWriter NewStreamWriter(string filePath)
        {
            // The caller owns the writer and must dispose it. An existing file is overwritten.
            return new StreamWriter(filePath);
        }

        public ReadOnlyCollection<string> GetFilesInDirectory(string directoryPath, string filePattern)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            if (string.IsNullOrEmpty(filePattern))
            {
                throw new ArgumentNullException("filePattern");
            }
            // Without a SearchOption this searches only the top directory, the same as
            // GetTopLevelFilesInDirectory.
            var files = Directory.GetFiles(directoryPath, filePattern);
            return new ReadOnlyCollection<string>(files);
        }

        public ReadOnlyCollection<string> GetTopLevelFilesInDirectory(string directoryPath, string filePattern)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            if (string.IsNullOrEmpty(filePattern))
            {
                throw new ArgumentNullException("filePattern");
            }
            var files = Directory.GetFiles(directoryPath, filePattern, SearchOption.TopDirectoryOnly);
            return new ReadOnlyCollection<string>(files);            
        }

        public ReadOnlyCollection<string> GetSubdirectories(string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            var subDirs = Directory.GetDirectories(directoryPath);
            return new ReadOnlyCollection<string>(subDirs);
        }

        public void CreateDirectory(string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            Directory.CreateDirectory(directoryPath);
        }

        /// <summary>
        /// The folder is created with the inherited ACL and then gets dirSecurity. An existing
        /// folder also has its ACL replaced.
        /// </summary>
        public void CreateDirectory(string directoryPath, DirectorySecurity dirSecurity)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            Directory.CreateDirectory(directoryPath);
            Directory.SetAccessControl(directoryPath, dirSecurity);
        }

        public bool DirectoryExists(string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            return Directory.Exists(directoryPath);
        }

        public void DirectoryDelete(string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            // The delete is not recursive, so a folder with content makes this throw IOException.
            Directory.Delete(directoryPath);
        }

        public string GetParentDirectory(string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            // GetParent returns null for a root path, so FullName throws there.
            return Directory.GetParent(directoryPath).FullName;
        }

        public void MoveDirectory(string sourceDirectoryPath, string destinationDirectoryPath)
        {
            if (string.IsNullOrEmpty(sourceDirectoryPath))
            {
                throw new ArgumentNullException("sourceDirectoryPath");
            }
            if (string.IsNullOrEmpty(destinationDirectoryPath))
            {
                throw new ArgumentNullException("destinationDirectoryPath");
            }
            // Directory.Move throws if the destination already exists.
            Directory.Move(sourceDirectoryPath, destinationDirectoryPath);            
        }
        /// <summary>
        /// Only files are counted. A folder that holds just subfolders is reported as empty.
        /// </summary>
        public bool IsDirectoryEmpty(string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentNullException("directoryPath");
            }
            var dirContent = Directory.GetFiles(directoryPath);
            if (dirContent.Length != 0)
            {
                return false;
            }
            return true;
        }
    }
}
