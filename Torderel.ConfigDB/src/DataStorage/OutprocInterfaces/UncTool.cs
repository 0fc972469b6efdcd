/*
 * Pulls apart and rebuilds UNC paths, mostly through System.Uri. GetHostFromUnc and
 * RebuildUncPath(host, path) return an empty string instead of throwing on input that Uri cannot
 * parse. The host-replacing overload works on plain strings, and GetLocalFullPathFromUnc lets Uri
 * exceptions through. A non-empty TestHost makes every host lookup return that name.
 */
using System;
using System.Globalization;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  /// <summary>
  /// Tools zum Unter­suchen von und manipulieren von Unc-Pfaden
  /// </summary>
  internal class UncTool
  {
    /// <summary>
    /// in diesem Rechnernamen wird alles erkannt, simuliert einen remote machine host
    /// </summary>
    internal static string TestHost { get; set; }

    /// <summary>
    /// Get the Host name component from a Unc path
    /// </summary>
    /// <param name="unc">base Unc path for directory or file resource</param>
    /// <returns>extracted host name</returns>
    public static string GetHostFromUnc(string unc)
    {
      // TestHost wins before any parsing, even for null or malformed input.
      if (!string.IsNullOrEmpty(TestHost))
      {
        return TestHost;
      }

      try
      {
        Uri uri = new Uri(unc);
        // Example: @"\\srv\share\dir" gives "srv"; a drive path such as @"C:\dir" parses as a file
        // URI with an empty host.
        return uri.Host;
      }
      catch (UriFormatException)
      {
        return string.Empty;
      }
      catch (ArgumentNullException)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// rebuild a absolute unc name from host name and path
    /// </summary>
    /// <param name="host">host name to use</param>
    /// <param name="absolutePath">absolut path name</param>
    /// <returns>result as a unc path name</returns>
    public static string RebuildUncPath(string host, string absolutePath)
    {
      string result = string.Empty;
      if (string.IsNullOrEmpty(host))
      {
        return result;
      }

      // Example: host "srv" gives @"\\srv\" as the base URI.
      result = string.Format(CultureInfo.InvariantCulture, @"\\{0}\", host);

      string abslutePathClean = string.Empty;
      if (!string.IsNullOrEmpty(absolutePath))
      {
        // Leading backslashes are removed so the path is combined relative to the host root, e.g.
        // host "srv" and @"\share\dir" give @"\\srv\share\dir" through LocalPath.
        abslutePathClean = absolutePath.TrimStart('\\');
      }

      Uri hostUnc;
      try
      {
        hostUnc = new Uri(result);
      }
      catch (UriFormatException)
      {
        return string.Empty;
      }
      catch (ArgumentNullException)
      {
        return string.Empty;
      }

      Uri uncFull;
      if (Uri.TryCreate(hostUnc, abslutePathClean, out uncFull))
      {
        return uncFull.LocalPath;
      }

      return string.Empty;
    }

    /// <summary>
    /// Ersetzen des Hostteils im Unc eines Directory
    /// </summary>
    /// <param name="unc">zu ändernder Unc-Pfad</param>
    /// <param name="oldHost">bisheriger Hostname</param>
    /// <param name="newHost">neuer Hostname</param>
    /// <returns>insgesamt neuer Unc-Pfad</returns>
    public static string RebuildUncPath(string unc, string oldHost, string newHost)
    {
      string prefix = @"\\" + oldHost;
      string res = unc;
      // The prefix must be followed by a backslash or end the string, so oldHost "srv" changes
      // @"\\srv\x" to @"\\nh\x" for newHost "nh" but leaves @"\\srv2\x" unchanged. A null unc
      // throws NullReferenceException.
      if (unc.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
          && (unc.Length == prefix.Length || unc[prefix.Length] == '\\'))
      {
        res = @"\\" + newHost + unc.Substring(prefix.Length);
      }

      return res;
    }

    /// <summary>
    /// extract the local path out of the given unc path tp make it directly usable in VFS
    /// </summary>
    /// <param name="unc">unc path to extract local path from</param>
    /// <returns>local machine replacment path</returns>
    public static string GetLocalFullPathFromUnc(string unc)
    {
      // UriFormatException and ArgumentNullException are not caught here. LocalPath keeps the host
      // of a UNC input, e.g. @"\\srv\share" stays @"\\srv\share", and a drive path such as
      // @"C:\data" is returned as @"C:\data".
      Uri uri = new Uri(unc);
      string myLocalDirFromUnc = uri.LocalPath;

      return myLocalDirFromUnc;
    }
  }
}
