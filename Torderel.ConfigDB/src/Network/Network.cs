/*
 * Answers path questions from the local drive list alone. A network drive counts as mapped when
 * its volume label starts with a double backslash, and that label is taken as its UNC path.
 * IsNetPath, ConvertToDnc and GetServerFromNetPath build on GetNetDrives. A server name is the
 * text between the leading double backslash and the next backslash. NetServer derives its shares
 * from the same drive list through a new LocalNetwork. Nothing is cached, so every call enumerates
 * the drives again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.Network.Interfaces;

namespace Torderel.Network
{
    /// <summary>
    /// Network helper the configuration database uses for paths: which paths lie on a server
    /// (UNC or mapped drive), the server of a path, the mapped drives and the known servers.
    /// Written for the configuration database from its calls; servers are only known through
    /// the mapped drives and the paths given, no network browsing is done.
    /// </summary>
    internal interface INetwork
    {
        bool IsNetPath(string path);

        string ConvertToDnc(string path, bool throwOnError);

        INetServer GetServerFromNetPath(string netPath, bool throwOnError);

        INetServer GetServer(string serverName);

        INetDrive[] GetNetDrives(bool connectedOnly);

        INetServer[] GetServers(bool includeMappedServers);
    }

    /// <summary>Creates the network helper.</summary>
    internal static class NetworkFactory
    {
        public static INetwork CreateNetworkInstance()
        {
            // A new instance on every call; LocalNetwork holds no state.
            return new LocalNetwork();
        }
    }

    /// <summary>A path could not be resolved on the network.</summary>
    [Serializable]
    public class NetException : Exception
    {
        public NetException(string message)
            : base(message)
        {
        }

        public NetException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected NetException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    internal sealed class LocalNetwork : INetwork
    {
        public bool IsNetPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            // A leading double backslash is enough; the server is not contacted.
            if (path.StartsWith(@"\\", StringComparison.Ordinal))
            {
                return true;
            }
            // Matches by case-insensitive prefix against connected drives only. DriveLetter looks
            // like "Z:", so "z:\data" matches drive Z.
            return GetNetDrives(true).Any(d => path.StartsWith(d.DriveLetter, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Converts a path on a mapped drive to its UNC form; UNC paths stay as they are.</summary>
        public string ConvertToDnc(string path, bool throwOnError)
        {
            // Null and UNC paths come back unchanged, whatever throwOnError says.
            if (path == null || path.StartsWith(@"\\", StringComparison.Ordinal))
            {
                return path;
            }
            INetDrive drive = GetNetDrives(true).FirstOrDefault(d => path.StartsWith(d.DriveLetter, StringComparison.OrdinalIgnoreCase));
            if (drive == null)
            {
                // Without throwOnError a local path such as "C:\x" comes back unchanged, and the
                // caller must check the result itself.
                if (throwOnError)
                {
                    throw new NetException("Der Pfad liegt nicht im Netz: " + path);
                }
                return path;
            }
            // Example: drive "Z:" with UNC "\\srv\share\" and path "Z:\cfg\a.xml" gives
            // "\\srv\share" plus "\cfg\a.xml", which is "\\srv\share\cfg\a.xml".
            return drive.UncPath.TrimEnd('\\') + path.Substring(drive.DriveLetter.Length);
        }

        public INetServer GetServerFromNetPath(string netPath, bool throwOnError)
        {
            string unc = ConvertToDnc(netPath, throwOnError);
            // With throwOnError, ConvertToDnc has already thrown for a local path, so this branch
            // throws here only for a null path. Without throwOnError, it catches every non-UNC
            // result.
            if (unc == null || !unc.StartsWith(@"\\", StringComparison.Ordinal))
            {
                if (throwOnError)
                {
                    throw new NetException("Der Pfad liegt nicht im Netz: " + netPath);
                }
                // A path that is not on the network is attributed to the local machine.
                return new NetServer(Environment.MachineName);
            }
            // Example: "\\srv\share\x" gives "srv", and "\\srv" alone also gives "srv".
            string rest = unc.Substring(2);
            int end = rest.IndexOf('\\');
            return new NetServer(end < 0 ? rest : rest.Substring(0, end));
        }

        public INetServer GetServer(string serverName)
        {
            return new NetServer(serverName);
        }

        public INetDrive[] GetNetDrives(bool connectedOnly)
        {
            var drives = new List<INetDrive>();
            try
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    // Non-network drives are skipped, and so are drives that are not ready when
                    // connectedOnly is set.
                    if (drive.DriveType != DriveType.Network || (connectedOnly && !drive.IsReady))
                    {
                        continue;
                    }
                    // The volume label stands in as the UNC path; network drives whose label has
                    // no leading double backslash are left out.
                    string unc = drive.VolumeLabel;
                    if (unc != null && unc.StartsWith(@"\\", StringComparison.Ordinal))
                    {
                        drives.Add(new NetDrive(drive.Name.TrimEnd('\\'), unc));
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return drives.ToArray();
        }

        public INetServer[] GetServers(bool includeMappedServers)
        {
            // The local machine is always first. Each mapped server is added once, compared
            // case-insensitively.
            var servers = new List<INetServer> { new NetServer(Environment.MachineName) };
            if (includeMappedServers)
            {
                foreach (INetDrive drive in GetNetDrives(true))
                {
                    if (!servers.Any(s => string.Equals(s.ServerName, drive.ServerName, StringComparison.OrdinalIgnoreCase)))
                    {
                        servers.Add(new NetServer(drive.ServerName));
                    }
                }
            }
            return servers.ToArray();
        }
    }

    internal sealed class NetDrive : INetDrive
    {
        public NetDrive(string driveLetter, string uncPath)
        {
            DriveLetter = driveLetter;
            UncPath = uncPath;
            // Expects a path with a leading double backslash, as GetNetDrives guarantees, and
            // splits the server name the same way GetServerFromNetPath does.
            string rest = uncPath.Substring(2);
            int end = rest.IndexOf('\\');
            ServerName = end < 0 ? rest : rest.Substring(0, end);
        }

        public string DriveLetter { get; private set; }

        public string UncPath { get; private set; }

        public string ServerName { get; private set; }
    }

    /// <summary>A server; its volumes are the shares reachable as \\server\share.</summary>
    internal sealed class NetServer : INetServer
    {
        public NetServer(string serverName)
        {
            ServerName = serverName;
        }

        public string ServerName { get; private set; }

        public bool HasVolumes(bool ignorePropagandaVolumes)
        {
            // Enumerates the drives again on each call.
            return GetVolumeNames(ignorePropagandaVolumes).Length > 0;
        }

        /// <summary>The shares of the server as far as the mapped drives show them.</summary>
        public string[] GetVolumeNames(bool ignorePropagandaVolumes)
        {
            // Example: server "srv" and drive UNC "\\srv\share\sub" give "\share\sub" after the
            // server part, then "share\sub" after trimming, then "share". Shares reached by
            // several drives are listed once.
            return new LocalNetwork().GetNetDrives(true)
                .Where(d => string.Equals(d.ServerName, ServerName, StringComparison.OrdinalIgnoreCase))
                .Select(d => d.UncPath.Substring(2 + ServerName.Length).Trim('\\').Split('\\')[0])
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();
        }
    }
}

namespace Torderel.Network.Interfaces
{
    internal interface INetServer
    {
        string ServerName { get; }

        bool HasVolumes(bool ignorePropagandaVolumes);

        string[] GetVolumeNames(bool ignorePropagandaVolumes);
    }

    internal interface INetDrive
    {
        string DriveLetter { get; }

        string UncPath { get; }

        string ServerName { get; }
    }
}

namespace Torderel.Network.Interfaces.CustomExceptions
{
    /// <summary>A server that cannot be reached.</summary>
    [System.Serializable]
    public class ServerNotReachableException : Torderel.Network.NetException
    {
        /// <summary>
        /// The server name is placed in the message.
        /// </summary>
        public ServerNotReachableException(string serverName)
            : base("Server nicht erreichbar: " + serverName)
        {
        }

        protected ServerNotReachableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
