using System;
using System.IO;
namespace Torderel
{
 public static class Shortcut
 {
  /// <summary>
  /// Uses the WScript.Shell COM object through late binding, so this is Windows only. The working
  /// directory is the exe's folder.
  /// </summary>
  public static void Create(string shortcutPath, string targetExe, string description = "")
  {
   Type shellType = Type.GetTypeFromProgID("WScript.Shell");

   dynamic shell = Activator.CreateInstance(shellType);
   dynamic shortcut = shell.CreateShortcut(shortcutPath);

   shortcut.TargetPath = targetExe;
   shortcut.WorkingDirectory = Path.GetDirectoryName(targetExe);
   shortcut.Description = description;

   shortcut.Save();
  }
 }
}
