using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// Implements the assembly loading strategy of the v3.x runtimes except for error messages.
  /// </summary>
  public sealed class DefaultAssemblyLoadingStrategy
  {
    /// <summary>
    /// Retrieves or sets the assembly loader.
    /// </summary>
    public IAssemblyLoaderService Loader
    {
      get;
      set;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DefaultAssemblyLoadingStrategy"/> class.
    /// </summary>
    public DefaultAssemblyLoadingStrategy()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DefaultAssemblyLoadingStrategy"/> class with the specified loader.
    /// </summary>
    /// <param name="loaderService">The assembly loader.</param>
    public DefaultAssemblyLoadingStrategy(IAssemblyLoaderService loaderService)
    {
      Loader = loaderService;
    }

    /// <summary>
    /// Loads the assembly with the specified name and codebase.
    /// </summary>
    /// <param name="name">The assembly display name.</param>
    /// <param name="codeBase">The codebase.</param>
    /// <returns>The loaded assembly.</returns>
    [NotNull]
    [ContractAnnotation("name:null => halt")]
    [Pure]
    public Assembly LoadAssembly([NotNull] string name, [CanBeNull] string codeBase)
    {
      Guard.ArgumentNotNull(name, nameof(name));

      if (Loader == null)
      {
        // Without a loader no strategy can run, so this fails before parsing the name.
        throw Tracer.ErrorException(Namespace.TraceCategory, new AssemblyLoadException(Resources.NoAssemblyLoaderSpecified));
      }

      Assembly assembly = null;
      AssemblyName assemblyName = Loader.ParseAssemblyDisplayName(name);
      // Null comes back for a name that the loader cannot parse.
      Guard.ValueNotNull(assemblyName, "assemblyName");

      assemblyName.CodeBase = codeBase;

      if (assemblyName.CodeBase != null)
      {
        // A relative code base resolves against the application base directory. The loaded
        // assembly's name is then validated against the requested name.
        string codeBasePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName.CodeBase));

        // if TryAssemblyLoadFrom fails then do the probing step (maybe the assembly is loaded or has changed the name...)
        assembly = TryAssemblyLoadFrom(codeBasePath, assemblyName.Name) ?? TryAssemblyProbing(assemblyName);

        if (assembly != null)
        {
          if (!Loader.ValidateAssemblyName(assembly, assemblyName))
          {
            throw Tracer.ErrorException(Namespace.TraceCategory, new AssemblyLoadException(string.Format(CultureInfo.InvariantCulture, Resources.AssemblyNameValidationFailed, assembly.FullName, assemblyName.FullName)));
          }

          // A code base that loads successfully is added to the shared search path, so later loads
          // without a code base also look there.
          if (!Loader.Setup.SearchPath.Contains(codeBasePath))
          {
            Loader.Setup.SearchPath.Add(codeBasePath);
          }
        }
        else
        {
          throw Tracer.ErrorException(Namespace.TraceCategory, new FileNotFoundException(string.Format(CultureInfo.InvariantCulture, Resources.FileNotFound, Path.Combine(codeBasePath, assemblyName.Name))));
        }
      }
      else
      {
        // Probing by the runtime runs only for a fully specified name, meaning a name that has a
        // key token, a version and a culture.
        if (assemblyName.GetPublicKeyToken() != null && assemblyName.Version != null && assemblyName.CultureInfo != null)
        {
          assembly = TryAssemblyProbing(assemblyName);
        }

        if (assembly == null)
        {
          assembly = TryAssemblySearchPath(assemblyName.Name);

          // TryAssemblySearchPath throws instead of returning null, so assembly is never null
          // here.
          if (!Loader.ValidateAssemblyName(assembly, assemblyName))
          {
            throw Tracer.ErrorException(Namespace.TraceCategory, new AssemblyLoadException(string.Format(CultureInfo.InvariantCulture, Resources.AssemblyNameValidationFailed, assembly.FullName, assemblyName.FullName)));
          }
        }
      }

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Assembly '{0}' loaded (codebase: {1}).", assemblyName.Name, assembly.CodeBase);

      return assembly;
    }

    [CanBeNull]
    private Assembly TryAssemblyLoadFrom([NotNull] string codeBase, [NotNull] string assemblyName)
    {
      // The .DLL file is tried before the .EXE file; the extension and file name match in any
      // case, as on Windows.
      string assemblyPath = Path.Combine(codeBase, assemblyName);

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Loading assembly '{0}'.", assemblyPath);

      string filePath = AssemblyLoader.ExistingFile(assemblyPath + ".DLL") ?? AssemblyLoader.ExistingFile(assemblyPath + ".EXE");
      if (filePath == null)
      {
        Tracer.Write(Level.Information, Namespace.TraceCategory, "Assembly '{0}' not found.", assemblyPath + ".DLL");
        return null;
      }

      return Loader.LoadAssemblyFrom(filePath);
    }

    [CanBeNull]
    private Assembly TryAssemblyProbing([NotNull] AssemblyName assemblyName)
    {
      Assembly assembly = null;

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Try loading assembly '{0}' by probing.", assemblyName);

      try
      {
        assembly = Loader.LoadAssembly(assemblyName);
      }
      catch (FileNotFoundException exc)
      {
        Tracer.Write(Level.Information, Namespace.TraceCategory, "Assembly '{0}' probing failed, because of error: {1}", assemblyName, exc.Message);
      }

      return assembly;
    }

    [NotNull]
    private Assembly TryAssemblySearchPath([NotNull] string name)
    {
      Tracer.Write(Level.Information, Namespace.TraceCategory, "Probing for assembly '{0}.DLL'.", name);

      Assembly assembly = Loader.LoadAssembly(name + ".DLL");
      if (assembly == null)
      {
        Tracer.Write(Level.Information, Namespace.TraceCategory, "Probing for assembly '{0}.EXE' with additional search path check.", name);

        assembly = Loader.LoadAssembly(name + ".EXE");
      }

      if (assembly == null)
      {
        var searchPath = new StringBuilder();
        // The error lists the current directory and each configured path, plus the path's full
        // form where it differs, so a failed lookup shows every place that was searched.
        searchPath.Append("\r\n * " + Path.GetFullPath(".") + "  [cwd]");
        foreach (string path in Loader.Setup.SearchPath)
        {
          if (!string.IsNullOrWhiteSpace(path))
          {
            searchPath.Append("\r\n * " + path);

            try
            {
              string fullPath = Path.GetFullPath(path);
              if (!fullPath.Equals(path, StringComparison.OrdinalIgnoreCase))
              {
                searchPath.Append(InvariantCultureExtensions.WithIC("  =>  {0}", fullPath));
              }
            }
            catch (Exception)
            {
              // The path cannot be resolved; it is listed as configured
            }
          }
        }

        Tracer.Write(Level.Information, Namespace.TraceCategory, "Assembly '{0}' probing failed, because of error: Neither {0}.DLL nor {0}.EXE found.", name);

        throw Tracer.ErrorException(Namespace.TraceCategory, new FileNotFoundException(InvariantCultureExtensions.WithIC("The file {0}.dll (or {0}.exe) could not be found in the following search paths: {1}", name, searchPath)));
      }

      return assembly;
    }
  }
}
