/*
 * Opens the named block if it already exists, else creates it, then maps a read-write view of size
 * bytes and keeps a raw pointer into it. Callers read and write through PtrMemory until Dispose
 * releases the pointer, the view and the map, in that order. A failure while mapping the view
 * disposes everything and rethrows.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// A block of named shared memory (a page-file backed memory-mapped file) that every process
    /// opening the same name sees. AlreadyExists tells whether another user created it first.
    /// </summary>
    internal sealed unsafe class NamedSharedMemory : IDisposable
    {
        MemoryMappedFile map;
        MemoryMappedViewAccessor view;
        byte* ptr;

        public NamedSharedMemory(string name, int size)
        {
            Name = name;
            try
            {
                // OpenExisting is tried first so AlreadyExists can report that the name was
                // already mapped; any exception other than FileNotFoundException propagates.
                map = MemoryMappedFile.OpenExisting(name, MemoryMappedFileRights.ReadWrite);
                AlreadyExists = true;
            }
            catch (FileNotFoundException)
            {
                map = MemoryMappedFile.CreateOrOpen(name, size, MemoryMappedFileAccess.ReadWrite);
                AlreadyExists = false;
            }

            try
            {
                view = map.CreateViewAccessor(0, size, MemoryMappedFileAccess.ReadWrite);
                // AcquirePointer takes a reference on the view handle, which Dispose balances with
                // ReleasePointer only when ptr was set.
                view.SafeMemoryMappedViewHandle.AcquirePointer(ref ptr);
                ptr += view.PointerOffset;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public string Name { get; private set; }

        public bool AlreadyExists { get; private set; }

        /// <summary>True when no memory is mapped (failed or disposed).</summary>
        public bool IsInvalid
        {
            get { return ptr == null; }
        }

        public void* PtrMemory
        {
            get { return ptr; }
        }

        public void Dispose()
        {
            if (view != null)
            {
                if (ptr != null)
                    view.SafeMemoryMappedViewHandle.ReleasePointer();
                view.Dispose();
                view = null;
            }
            // Clearing ptr makes IsInvalid true and keeps a second Dispose from releasing again.
            ptr = null;
            if (map != null)
            {
                map.Dispose();
                map = null;
            }
        }
    }
}
