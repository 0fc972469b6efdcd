/*
 * Reads all shares of a server through the Windows NetShareEnum function and turns each native
 * entry into the wrapper's share objects. The public NetShareEnum calls the native function
 * repeatedly with a resume handle, copies each ShareInfo502 out of the native buffer and frees the
 * buffer. CreateShare copies the share's security descriptor into managed memory. ToAceContainer
 * then maps the descriptor's DACL onto allowed and denied ACEs through the container and provider
 * factories.
 */
namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32Functions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.AccessControl;

    using ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects;
    using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
    using ExternalFunctions.NetApi32Wrapper.Factories;
    using ExternalFunctions.NetApi32Wrapper.Interfaces;

    /// <summary>
    /// The shares of a server through NetShareEnum (level 502, with the share's security
    /// descriptor). The DACL becomes the share's ACE container: no DACL gives the null-DACL
    /// container, an empty one the empty-DACL container.
    /// </summary>
    internal static class NetApi32Native
    {
        /// <summary>
        /// -1 asks the function for all entries in one buffer that it sizes itself.
        /// </summary>
        private const int MaxPreferredLength = -1;
        /// <summary>
        /// Returned while more entries remain; the loop then calls again with the updated resume
        /// handle.
        /// </summary>
        private const int ErrorMoreData = 234;

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetShareEnum(string serverName, int level, out IntPtr bufPtr, int prefMaxLen, out int entriesRead, out int totalEntries, ref int resumeHandle);

        [DllImport("Netapi32.dll", SetLastError = true)]
        private static extern int NetApiBufferFree(IntPtr buffer);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int GetSecurityDescriptorLength(IntPtr securityDescriptor);

        public static INetShare[] NetShareEnum(string servername)
        {
            var shares = new List<INetShare>();
            int resume = 0;
            int result;
            do
            {
                IntPtr buffer;
                int entriesRead;
                int totalEntries;
                // resume starts at 0 and is advanced by each call, so the next call continues
                // where the previous one stopped.
                result = NetShareEnum(servername, 502, out buffer, MaxPreferredLength, out entriesRead, out totalEntries, ref resume);
                // Any code other than success or more data ends the enumeration with a
                // Win32Exception carrying that code, and shares collected so far are discarded.
                if (result != (int)NetError.NERR_Success && result != ErrorMoreData)
                {
                    throw new Win32Exception(result);
                }

                try
                {
                    // Entries lie back to back, so entry i starts at buffer + i * size; the
                    // address is computed in 64 bits, which works for both pointer sizes.
                    int size = Marshal.SizeOf(typeof(ShareInfo502));
                    for (int i = 0; i < entriesRead; i++)
                    {
                        var info = (ShareInfo502)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + (i * size)), typeof(ShareInfo502));
                        shares.Add(CreateShare(info));
                    }
                }
                finally
                {
                    // The buffer is freed in finally, so it is also freed when marshaling an entry
                    // throws; it is freed only when the call handed one out.
                    if (buffer != IntPtr.Zero)
                    {
                        NetApiBufferFree(buffer);
                    }
                }
            }
            while (result == ErrorMoreData);

            return shares.ToArray();
        }

        private static INetShare CreateShare(ShareInfo502 info)
        {
            var type = (ShareType)info.Type;
            // A share without a security descriptor becomes the share type without an ACL.
            if (info.SecurityDescriptor == IntPtr.Zero)
            {
                return new NetShareWithoutAcl(info.Netname, info.Path, type);
            }

            // The descriptor is copied into a managed array first, because RawSecurityDescriptor
            // parses bytes and the native memory is freed with the enumeration buffer.
            int length = GetSecurityDescriptorLength(info.SecurityDescriptor);
            var bytes = new byte[length];
            Marshal.Copy(info.SecurityDescriptor, bytes, 0, length);
            var descriptor = new RawSecurityDescriptor(bytes, 0);
            return new NetShareAcl(info.Netname, info.Path, type, ToAceContainer(descriptor.DiscretionaryAcl));
        }

        /// <summary>The ACEs of a DACL as the wrapper's ACE container.</summary>
        public static IAceContainer ToAceContainer(RawAcl dacl)
        {
            // A missing DACL and an empty DACL are kept apart: in Windows a missing DACL grants
            // everyone access, while an empty one grants nobody any.
            if (dacl == null)
            {
                return AceContainerFactory.GetNullDaclContainer();
            }
            if (dacl.Count == 0)
            {
                return AceContainerFactory.GetEmptyDaclContainer();
            }

            IAceContainer container = AceContainerFactory.GetContainer();
            IAceProvider provider = AceProviderFactory.GetProvider();
            foreach (GenericAce ace in dacl)
            {
                // An ACE that is not a KnownAce has no SID to read and is skipped.
                var known = ace as KnownAce;
                if (known == null)
                {
                    continue;
                }

                var sidBytes = new byte[known.SecurityIdentifier.BinaryLength];
                known.SecurityIdentifier.GetBinaryForm(sidBytes, 0);
                // Only access-allowed and access-denied entries are kept; any other AceType, such
                // as object entries, is dropped. The mask goes through uint into the wrapper's
                // AccessMask.
                if (ace.AceType == AceType.AccessAllowed)
                {
                    container.Add(provider.GetAllowedAce((AccessMask)(uint)known.AccessMask, sidBytes));
                }
                else if (ace.AceType == AceType.AccessDenied)
                {
                    container.Add(provider.GetDeniedAce((AccessMask)(uint)known.AccessMask, sidBytes));
                }
            }
            return container;
        }
    }
}
