using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;

using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;
using Torderel.Framework.ApplicationModel;

namespace Torderel.ConfigDB.BusinessLogic
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class FileBackup
    {
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public bool FileBackupWithProtocol(string sourcePath, string targetPath)
        {
            bool retValue = false;

            // Any existing target folder is removed first, so the backup never mixes with files
            // from an earlier run; failures here are only logged and the method carries on.
            CreateNewBackupDirectory(targetPath);
            
            StreamWriter protocolFile = CreateProtocolFile(targetPath);
            
            // Without a protocol file nothing is copied and the result stays false.
            if(null != protocolFile)
            {
                retValue = CopyFiles(sourcePath, protocolFile, targetPath);
            }
      
            return retValue;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private static void CreateNewBackupDirectory(string targetPath)
        {
            try
            {
                DirectoryInfo savePath = new DirectoryInfo(targetPath);
                
                if(savePath.Exists)
                {
                    DeleteBackupDirectory(savePath);
                }

                TorderelSecureDirectory.Create(savePath);
            }
            catch(Exception ex)
            {
                ConfigLogToEasyLogAndTrace.LogException(ex);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private static StreamWriter CreateProtocolFile(string targetPath)
        {
            try
            {
                // The protocol file lies inside the target folder, so it is written after the
                // folder is recreated and is not deleted by it.
                string protocolPath = targetPath + @"\_SaveProtokoll.log";
                FileInfo protocolFileInfo = new FileInfo(protocolPath);
                StreamWriter protocolFile = protocolFileInfo.CreateText();

                protocolFile.WriteLine("Sicherung vom <" + DateTime.Now.ToLocalTime().ToString() + "> auf Maschine: <" + SystemHelpers.MachineNameCached + "> von Prozess: <" + CurrentProcessInfo.ProcessName + ">  PID: <" + CurrentProcessInfo.IdString + "> durch User: <" + Environment.UserName + ">");

                return protocolFile;
            }
            catch(Exception ex)
            {
                ConfigLogToEasyLogAndTrace.LogException(ex);
            }

            return null;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void DeleteBackupDirectory(DirectoryInfo savePath)
        {
            try
            {
                foreach(FileInfo fileToDelete in savePath.GetFiles())
                {
                    fileToDelete.Delete();
                }

                savePath.Delete();
            }
            catch(Exception ex)
            {
                ConfigLogToEasyLogAndTrace.LogException(ex);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool CopyFiles(string sourcePath, StreamWriter protocolFile, string targetPath)
        {
            bool retValue = true;

            try
            {
                DirectoryInfo sourceDirectoryInfo = new DirectoryInfo(sourcePath);

                foreach(FileInfo sourceFileInfo in sourceDirectoryInfo.GetFiles())
                {
                    string targetFilePath = targetPath + @"\" + sourceFileInfo.Name;

                    // Each file gets up to five copy attempts with 100 ms pauses, about 400 ms of
                    // waiting in all, to get past a file that is briefly locked.
                    for(int i = 0; i < 5; i++)
                    {
                        try
                        {
                            sourceFileInfo.CopyTo(targetFilePath, true);
                            break;
                        }
                        catch(Exception ex)
                        {
                            // Only the fifth failure is logged and recorded; earlier failures are
                            // swallowed and retried.
                            if(4 == i)
                            {
                                ConfigLogToEasyLogAndTrace.LogException(ex);
                                protocolFile.WriteLine("Auch beim letzten Versuch: " + ex.Message);
                                retValue = false;
                            }
                            else
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }

                    // The file is listed even when all attempts failed, right after the failure
                    // line; the name is padded to 40 characters.
                    protocolFile.WriteLine("{0,-40}{1}", sourceFileInfo.Name, sourceFileInfo.CreationTime);
                }

                protocolFile.WriteLine("-----------------------------------------------------------");
                protocolFile.Close();
                return retValue;
            }
            catch(Exception ex)
            {
                ConfigLogToEasyLogAndTrace.LogException(ex);
                protocolFile.WriteLine(ex.Message);
                protocolFile.Close();
                return false;
            }
        }
    }
}
