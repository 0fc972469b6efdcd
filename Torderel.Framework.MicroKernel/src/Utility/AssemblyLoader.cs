using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text.RegularExpressions;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// Specialized assembly loader.
  /// </summary>
  /// <seealso cref="IAssemblyLoaderService" />
  /// <seealso cref="IDisposable" />
  internal class AssemblyLoader: IAssemblyLoaderService, IDisposable
  {
    /// <summary>
    /// Only the name is required. The culture, version and token parts may each appear in any order
    /// after commas, and unknown parts stop the match. The version keeps only digits and dots, and
    /// the token keeps only hex digits.
    /// </summary>
    private const string AssemblyNamePattern = @"^(?<name>[^,]+)(,\s*(((culture|Culture)=(?<culture>[^,]*))|((version|Version)=(?<version>[0-9\.]*)[^,]*)|((publickeytoken|PublicKeyToken)=(?<publickeytoken>[a-fA-F0-9]*)[^,]*)))*";

    /// <summary>
    /// Gets or sets the loader configuration.
    /// </summary>
    /// <value>The loader configuration.</value>
    [ConfigurationDependency(typeof(AssemblyLoaderSetup), NotPresentBehavior = NotPresentBehavior.CreateNew)]
    public IAssemblyLoaderSetup Setup
    {
      get;
      set;
    }

    private readonly Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();
    /// <summary>
    /// Maps the full display name of each loaded assembly and of its serializer assembly, so that
    /// the runtime's resolve event can find assemblies that were loaded from a path.
    /// </summary>
    private readonly Dictionary<string, Assembly> resolverAssemblies = new Dictionary<string, Assembly>();

    [CanBeNull]
    private Regex asmNameExpression;

    [SecurityCritical]
    public AssemblyLoader()
    {
      // Subscribed for the loader's whole lifetime. Dispose removes the handler, so an undisposed
      // loader stays reachable from the application domain.
      AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
        resolverAssemblies.Clear();
        assemblies.Clear();
      }
    }

    /// <summary>
    /// Handles the assembly resolve event of the current application domain.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The event data.</param>
    /// <returns>The assembly loaded by this loader or <c>null</c>.</returns>
    [CanBeNull]
    private Assembly OnAssemblyResolve(object sender, [NotNull] ResolveEventArgs args)
    {
      Assembly loadedAsm;
      // The match is on the exact full display name requested. A partial name finds nothing.
      if (resolverAssemblies.TryGetValue(args.Name, out loadedAsm))
      {
        return loadedAsm;
      }

      return null;
    }

    /// <summary>
    /// Gets the path for assemblies.
    /// </summary>
    /// <param name="assemblyFile">The assembly path.</param>
    /// <param name="additionalSearchPath">The additional search path.</param>
    /// <param name="additionalSearchPathFirst">if set to <c>true</c> the additional search path goes first.</param>
    /// <returns>The full path of the assembly file or <c>null</c> if it was not found.</returns>
    [CanBeNull]
    private string GetAssemblyFullPath([NotNull] string assemblyFile, [CanBeNull] ICollection<string> additionalSearchPath, bool additionalSearchPathFirst)
    {
      // The search order is: the configured paths if they are set to go first, then the extra
      // paths if they go first, then the current directory, then the configured paths, then the
      // extra paths. The first existing file wins.
      string assemblyPath = null;

      // 1. configured search path
      if (Setup.SearchPathFirst)
      {
        assemblyPath = FindFile(assemblyFile, Setup.SearchPath);
      }

      // 2. additional search path
      if (assemblyPath == null && additionalSearchPathFirst && additionalSearchPath != null)
      {
        assemblyPath = FindFile(assemblyFile, additionalSearchPath);
      }

      // 3.a) cwd
      if (assemblyPath == null)
      {
        // A relative name resolves against the current working directory, and an absolute path is
        // checked as it stands.
        assemblyPath = ExistingFile(Path.GetFullPath(assemblyFile));
      }

      // 3.b) configured search path
      if (assemblyPath == null && !Setup.SearchPathFirst)
      {
        assemblyPath = FindFile(assemblyFile, Setup.SearchPath);
      }

      // 4. additional search path
      if (assemblyPath == null && !additionalSearchPathFirst && additionalSearchPath != null)
      {
        assemblyPath = FindFile(assemblyFile, additionalSearchPath);
      }

      return assemblyPath;
    }

    /// <summary>
    /// The path of the file as it exists: the path itself, or on a file system that tells case
    /// apart (Mono on Linux) the file of the directory whose name differs only in case
    /// (e.g. "X.DLL" for "x.dll"); <see langword="null"/> when there is none.
    /// </summary>
    [CanBeNull]
    internal static string ExistingFile([NotNull] string path)
    {
      if (File.Exists(path))
      {
        return path;
      }
      string directory = Path.GetDirectoryName(path);
      string fileName = Path.GetFileName(path);
      if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
      {
        return null;
      }
      foreach (string candidate in Directory.GetFiles(directory))
      {
        if (string.Equals(Path.GetFileName(candidate), fileName, StringComparison.OrdinalIgnoreCase))
        {
          return candidate;
        }
      }
      return null;
    }

    [CanBeNull]
    private static string FindFile([NotNull] string fileName, [NotNull] IEnumerable<string> paths)
    {
      foreach(string path in paths)
      {
        var fullPath = ExistingFile(Path.GetFullPath(Path.Combine(path, fileName)));
        if (fullPath != null)
        {
          return fullPath;
        }
      }
      
      return null;
    }

    /// <summary>
    /// Loads an assembly.
    /// </summary>
    /// <param name="assemblyFile">The assembly file.</param>
    /// <returns>The loaded assembly.</returns>
    public Assembly LoadAssembly(string assemblyFile)
    {
      return LoadAssembly(assemblyFile, additionalSearchPath: null, additionalSearchPathFirst: false);
    }

    /// <summary>
    /// Loads an assembly.
    /// </summary>
    /// <param name="assemblyFile">The assembly file.</param>
    /// <param name="additionalSearchPath">Additional search path.</param>
    /// <param name="additionalSearchPathFirst">if set to <c>true</c> the additional search path goes first.</param>
    /// <returns>
    /// The loaded assembly.
    /// </returns>
    /// <exception cref="ArgumentException">assemblyFile must not be an empty string.</exception>
    public Assembly LoadAssembly(string assemblyFile, ICollection<string> additionalSearchPath, bool additionalSearchPathFirst)
    {
      string assemblyPath = GetAssemblyFullPath(assemblyFile, additionalSearchPath, additionalSearchPathFirst);
      if (assemblyPath != null)
      {
        Tracer.Information(Namespace.TraceCategory, Resources.TraceLoadAssembly, assemblyFile);

        return LoadAssemblyFrom(assemblyPath);
      }

      return null;
    }

    /// <summary>
    /// Loads an assembly.
    /// </summary>
    /// <param name="assemblyFullPath">The assembly full path.</param>
    /// <returns>The loaded assembly.</returns>
    public Assembly LoadAssemblyFrom(string assemblyFullPath)
    {
      Guard.ArgumentNotNull(assemblyFullPath, nameof(assemblyFullPath));

      // The cache key is upper-cased so that paths differing only in case map to one entry, as
      // Windows file names are case-insensitive.
      string assemblyPath = assemblyFullPath.ToUpperInvariant();

      Assembly assembly;
      if (!assemblies.TryGetValue(assemblyPath, out assembly))
      {
        try
        {
          // Prefetch assembly header
          assembly = Assembly.ReflectionOnlyLoadFrom(ExistingFile(assemblyFullPath) ?? assemblyFullPath);

          // Load the assembly from the file
          assembly = Assembly.LoadFrom(assembly.Location);

          // Register assembly in cache
          assemblies.Add(assemblyPath, assembly);

          // Register assembly in reference resolver cache
          resolverAssemblies.Add(assembly.FullName, assembly);
        }
        catch (FileLoadException e)
        {
          Tracer.Information(Namespace.TraceCategory, e);

          // If the reflection-only load or the cache registration fails with a FileLoadException,
          // the assembly is loaded directly. It is then not cached, so later calls load it again.
          assembly = Assembly.LoadFrom(ExistingFile(assemblyFullPath) ?? assemblyFullPath);
        }

        // Search for an serializer assembly
        assemblyPath = Path.ChangeExtension(assemblyPath, ".xmlserializers.dll");
        // A serializer assembly next to the main one is registered only for the resolve event. A
        // duplicate full name throws from Add, and that exception is not caught here.
        if (File.Exists(assemblyPath))
        {
          try
          {
            // Load assembly
            var serializerAssembly = Assembly.LoadFrom(assemblyPath);

            // Register assembly in reference resolver cache
            resolverAssemblies.Add(serializerAssembly.FullName, serializerAssembly);
          }
          catch (FileLoadException e)
          {
            Tracer.Information(Namespace.TraceCategory, e);
          }
        }
      }

      return assembly;
    }

    /// <summary>
    /// Loads an assembly.
    /// </summary>
    /// <param name="assemblyRef">The assembly reference.</param>
    /// <returns>The loaded assembly.</returns>
    public Assembly LoadAssembly(AssemblyName assemblyRef)
    {
      Guard.ArgumentNotNull(assemblyRef, nameof(assemblyRef));

      try
      {
        return Assembly.Load(assemblyRef);
      }
      catch (Exception e) when (e.IsCatchingAllowed())
      {
        // Adds the code base to the exception data for diagnostics, then rethrows the original
        // exception unchanged.
        e.Data["Assembly Path"] = assemblyRef.CodeBase ?? "<no path>";
        throw;
      }
    }

    /// <summary>
    /// Transforms an assembly name string into an assembly name instance.
    /// </summary>
    /// <param name="assemblyName">The assembly name as string.</param>
    /// <returns>An assembly name object.</returns>
    public AssemblyName ParseAssemblyDisplayName(string assemblyName)
    {
      if (assemblyName == null)
      {
        return null;
      }

      if (asmNameExpression == null)
      {
        // Created on first use and reused for later calls. It is not guarded against concurrent
        // first calls.
        asmNameExpression = new Regex(AssemblyNamePattern, RegexOptions.Compiled);
      }

      AssemblyName name = null;
      Match m = asmNameExpression.Match(assemblyName);
      if (m.Success)
      {
        name = new AssemblyName { Name = m.Result("${name}") };

        // Surrounding quotes are trimmed, for example Version="1.0" becomes 1.0.
        string version = m.Result("${version}").Trim('"');
        if (version.Length > 0)
        {
          name.Version = new Version(version);
        }

        string tokenStr = m.Result("${publickeytoken}");
        if (tokenStr.Length > 0)
        {
          // Each pair of hex digits gives one byte, for example b77a5c56 gives four bytes. An odd
          // length makes Substring throw on the last pair.
          byte[] token = new byte[tokenStr.Length / 2];
          for (int i = 0; i < tokenStr.Length; i += 2)
          {
            token[i / 2] = byte.Parse(tokenStr.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
          }
          name.SetPublicKeyToken(token);
        }

        string culture = m.Result("${culture}").Trim('"');
        if (culture.Length > 0)
        {
          // "neutral" maps to the invariant culture, and any other name must be a known culture or
          // the constructor throws.
          name.CultureInfo = string.Compare(culture, "neutral", StringComparison.OrdinalIgnoreCase) == 0
            ? CultureInfo.InvariantCulture
            : new CultureInfo(culture);
        }
      }
      return name;
    }

    /// <summary>
    /// Checks whether an assembly correctly resolves an assembly reference.
    /// </summary>
    /// <param name="assembly">The assembly.</param>
    /// <param name="assemblyName">The assembly name.</param>
    /// <returns><c>true</c> if the <paramref name="assemblyName"/> is resolved, otherwise <c>false</c>.</returns>
    public bool ValidateAssemblyName(Assembly assembly, AssemblyName assemblyName)
    {
      Guard.ArgumentNotNull(assembly, nameof(assembly));
      Guard.ArgumentNotNull(assemblyName, nameof(assemblyName));

      // Only the parts set in assemblyName are compared. A missing version, culture or token
      // accepts any value.
      AssemblyName aname = assembly.GetName();

      // Name
      if (!aname.Name.Equals(assemblyName.Name, StringComparison.Ordinal))
      {
        return false;
      }
      // Version
      if (assemblyName.Version != null && !aname.Version.Equals(assemblyName.Version))
      {
        return false;
      }
      // Culture
      if (assemblyName.CultureInfo != null && !aname.CultureInfo.Equals(assemblyName.CultureInfo))
      {
        return false;
      }

      // Key Token
      byte[] keyToken = assemblyName.GetPublicKeyToken();
      if (keyToken != null)
      {
        byte[] akeyToken = aname.GetPublicKeyToken();

        // A requested empty token needs an empty token on the assembly. Otherwise the tokens are
        // compared byte by byte.
        if (akeyToken == null || keyToken.Length != akeyToken.Length)
        {
          return false;
        }

        return !keyToken.Where((t, i) => t != akeyToken[i]).Any();
      }

      return true;
    }
  }

  /// <summary>
  /// General assembly load exception.
  /// </summary>
  [Serializable]
  public class AssemblyLoadException : FrameworkException
  {
    public AssemblyLoadException()
    {
    }

    public AssemblyLoadException([NotNull]string message)
      : base(message)
    {
    }

    public AssemblyLoadException([NotNull]string message, ExceptionMessagePriority priority)
      : base(message, priority)
    {
    }

    protected AssemblyLoadException([NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }

    public AssemblyLoadException([NotNull] string message, [NotNull] Exception innerException)
      : base(message, innerException)
    {
    }

    public AssemblyLoadException([NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
      : base(message, priority, innerException)
    {
    }

    public AssemblyLoadException([NotNull] string id, [NotNull] string message)
      : base(id, message)
    {
    }

    public AssemblyLoadException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority)
      : base(id, message, priority)
    {
    }

    public AssemblyLoadException([NotNull] string id, [NotNull] string message, [NotNull] Exception innerException)
      : base(id, message, innerException)
    {
    }

    public AssemblyLoadException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
      : base(id, message, priority, innerException)
    {
    }
  }
}
