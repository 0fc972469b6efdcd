using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Torderel.ProCheckViewer
{
    public static class EmbeddedAssembly
    {
        public static Assembly Load(string assemblyName, bool doNotSearchGac) 
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // Example: for executing assembly "Torderel.ProCheckViewer" and "Foo.dll" this gives
            // "Torderel.ProCheckViewer.Assemblies.Foo.dll".
            string assemblyFullName = executingAssembly.GetName().Name + ".Assemblies." + assemblyName;

            if (!doNotSearchGac) {
                // The reflection-only load of the embedded bytes supplies the full identity, so a
                // copy with that exact identity, such as one in the GAC, wins over the embedded
                // bytes. A missing resource gives a null name, and Load then returns null.
                Assembly assemblyOnGac = Load(LoadFromResource(executingAssembly, assemblyFullName, true)?.FullName);
                if (assemblyOnGac != null)
                    return assemblyOnGac;
            }

            // These two are written to a temp file and loaded by path rather than from a byte
            // array.
            if (assemblyName == "Torderel.VGS.CLR.CxmDecoder.dll" || assemblyName == "Torderel.Framework.MicroKernel.dll") {
                return LoadFromFileSystem(executingAssembly, assemblyFullName);
            }
            return LoadFromResource(executingAssembly, assemblyFullName, false);
        }

        static Assembly LoadFromResource(Assembly executingAssembly, string embeddedResource, bool reflectionOnly) 
        {
            Assembly result;
            // Cached per resource name, so repeated GAC checks reuse one reflection-only assembly
            // and Add below does not meet a key already stored.
            if (reflectionOnly && ReflectionOnlyAssemblies.TryGetValue(embeddedResource, out result))
                return result;

            using (Stream stream = executingAssembly.GetManifestResourceStream(embeddedResource)) {
                if (stream != null) {
                    byte[] buffer = new byte[1024];
                    using (MemoryStream mStream = new MemoryStream()) {
                        int read;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            mStream.Write(buffer, 0, read);

                        // A resource that is not a valid assembly image yields null instead of an
                        // exception.
                        try {
                            if (reflectionOnly) {
                                result = Assembly.ReflectionOnlyLoad(mStream.GetBuffer());
                                ReflectionOnlyAssemblies.Add(embeddedResource, result);
                                return result;
                            }

                            return Assembly.Load(mStream.GetBuffer());
                        }
                        catch (BadImageFormatException) {}
                    }
                }
            }
            return null;
        }

        static Assembly LoadFromFileSystem(Assembly executingAssembly, string embeddedResource)
        {
            using (Stream resourceFromStream = executingAssembly.GetManifestResourceStream(embeddedResource))
            {
                var fileName = WriteStreamToFile(resourceFromStream, embeddedResource);
                if (!String.IsNullOrEmpty(fileName))
                {
                    return Assembly.LoadFrom(fileName);
                }
            }

            return null;
        }

        private static string WriteStreamToFile(Stream stream, string fileName)
        {
            if (stream != null)
            {
                // The full resource name is the file name, so every caller loading the same
                // resource shares one temp file.
                var tempFilePath = Path.Combine(Path.GetTempPath(), fileName);
                try
                {
                    using (Stream file = File.OpenWrite(tempFilePath))
                    {
                        stream.CopyTo(file);
                    }
                }
                catch (IOException)
                {
                    //in a multi-threaded environment with multiple plugins loading the same assembly it could lead to an unhandled exception
                }
                // The path is returned even after an IOException, so LoadFrom uses whatever file
                // is already there.
                return tempFilePath;
            }
            return null;
        }

        /// <summary>
        /// Loads external assembly if assembly name is full qualified.
        /// </summary>
        /// <param name="fullQualifiedName">Full qualified assembly name.</param>
        /// <returns></returns>
        public static Assembly Load(string fullQualifiedName)
        {
            // Null or empty names, including a failed reflection-only lookup, return null without
            // any load attempt.
            if (!string.IsNullOrEmpty(fullQualifiedName))
            {
                try
                {
                    Loading = true;
                    Assembly result = Assembly.Load(fullQualifiedName);
                    Loading = false;
                    return result;
                }
                catch (ArgumentException exception)
                {
                    // Failures are only traced; the caller gets null and falls back to the
                    // embedded copy.
                    Trace.TraceError(exception.Message);
                }
                catch (FileNotFoundException exception)
                {
                    Trace.TraceError(exception.Message);
                }
                catch (FileLoadException exception)
                {
                    Trace.TraceError(exception.Message);
                }
                finally
                {
                    Loading = false;
                }
            }
            return null;
        }

        public static bool Loading { get; set; }

        static readonly Dictionary<string, Assembly> ReflectionOnlyAssemblies = new Dictionary<string, Assembly>();
    }
}
