/*
 * Controls which types deserialization may bind to: BindToType checks each requested assembly and
 * type pair against a list and throws FormatException for any pair not on it. The list is built on
 * first use and kept in a static field shared by all binder instances. Each entry pairs an
 * assembly full name with a type. An entry whose type is null admits every type of that assembly,
 * and this is how the executing assembly is admitted as a whole. Names are compared ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  /// <summary>
  /// binder controlling which type's are allowed to be deserialized. Intended to defuse BinaryFormatter-CVEs
  /// (e.g. CWE502)
  /// </summary>
  internal class ObjectTransformerSerializationBinder : SerializationBinder
  {
    /// <summary>
    /// Entries are (assembly full name, type or null); filled once and reused by every later check.
    /// </summary>
    private static List<System.Tuple<string, Type>> m_supportedTypesList;

    private static bool IsSupported(string assembly2Check, string typeName2Check)
    {
      List<System.Tuple<string, Type>> allSupportedTypes;

      // immer um Runtime-Typen erweitert. Nicht perfekt dadurch, dass zur Definition der Rutnime-Typen auch ein
      // Instanz benötigt wird. Allerdings läßt sich das nicht so richtig anders auflösen
      if (m_supportedTypesList == null)
      {
        List<Tuple<string, Type>> typesList = new List<Tuple<string, Type>>();
        void addType(string assemblyName, Type type) => typesList.Add(new Tuple<string, Type>(assemblyName, type));

        // Für die benötigte Runtime-Typen wird irgendeinKlasse  benötigt die mit den Runtime Typen nichts zu tun
        // hat
        Dictionary<string, string> dictTag = new Dictionary<string, string>();

        // Full names include version, culture and public key token, so a type from another version
        // of the same assembly does not match.
        string serverSideExceptionAssemblyName = typeof(ConfigException).Assembly.FullName;
        string diagnoseAssemblyName = typeof(Torderel.Framework.Diagnostics.ExceptionMessagePriority).Assembly.FullName;

        // und für das Inproc RemotingToolkit einige „allgemeine“ Klassen auf die die True Rechte hat
        string mscorlibAssemblyName = dictTag.GetType().Assembly.FullName; // das ist mscorlib
        addType(mscorlibAssemblyName, typeof(int));
        addType(mscorlibAssemblyName, typeof(bool));
        // A generic type's full name includes its type arguments, so only Dictionary<string,
        // string> passes this entry, not dictionaries of other key or value types.
        addType(mscorlibAssemblyName, typeof(Dictionary<string, string>)); // Debug Info
        addType(mscorlibAssemblyName, dictTag.Comparer.GetType()); // CompareToStringOrdinalIgnoreCaseDictionaryComparer wegen der Debug Infos
        addType(mscorlibAssemblyName, typeof(KeyValuePair<string, string>)); // Debug Info
        addType(mscorlibAssemblyName, typeof(Exception)); // Exception allgemein
        try
        {
          addType(mscorlibAssemblyName, Type.GetType("System.Collections.ListDictionaryInternal"));
          addType(mscorlibAssemblyName, Type.GetType("System.Collections.ListDictionaryInternal+DictionaryNode"));
        }
        catch
        {
        }

        // Ab hier start der Serverseitigen "Security-Whitelist"
        addType(serverSideExceptionAssemblyName, typeof(ConfigException));
        addType(serverSideExceptionAssemblyName, typeof(IConfigException));
        addType(serverSideExceptionAssemblyName, typeof(ConfigErrorEnums));

        addType(diagnoseAssemblyName, typeof(Torderel.Framework.Diagnostics.ExceptionMessagePriority));
        addType(diagnoseAssemblyName, typeof(Torderel.Framework.Diagnostics.Exceptions.ExceptionDisplayStyle));

        string mainAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
        addType(mainAssemblyName, null); // alle Typen aus dieser Assembly, außer sie wurden explizit verboten

        m_supportedTypesList = typesList;
      }

      allSupportedTypes = m_supportedTypesList;

      // The first matching entry decides; the order of entries does not change the outcome because
      // every match returns true.
      foreach (System.Tuple<string, Type> supportedData in allSupportedTypes)
      {
        string supportedAssembly = supportedData?.Item1;
        Type supportedType = supportedData?.Item2;

        // An entry with a null or empty assembly name would match any assembly; otherwise the
        // assembly must match exactly, ignoring case.
        if (string.IsNullOrEmpty(supportedAssembly) ||
            string.Equals(supportedAssembly, assembly2Check, StringComparison.OrdinalIgnoreCase))
        {
          // null-Type drückt aus: alles ist OK, was die assembly betrifft, denn es gibt keinen Typ dazu
          if (supportedType == null)
          {
            // Example: a request for any type whose assembly equals the executing assembly's full
            // name reaches the entry with a null type and is accepted here.
            return true;
          }
          else if (string.Equals(supportedType.FullName, typeName2Check, StringComparison.OrdinalIgnoreCase))
          {
            return true;
          }
        }
      }

      // No entry matched the pair.
      return false;
    }

    public override Type BindToType(string assemblyName, string typeName)
    {
      // Joins the names into an assembly-qualified name, e.g. "System.Int32" and "mscorlib,
      // Version=…" give "System.Int32, mscorlib, Version=…", which Type.GetType resolves; the
      // result is returned only if the pair passes the list.
      Type resultType = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));

      if (!IsSupported(assemblyName, typeName))
      {
        string myCopiedName = "";

        myCopiedName = string.Format(
            "NOTSUPPORTED TYPE Assembly: {0} // Type: {1}" + Environment.NewLine,
            assemblyName,
            typeName);

        // Throwing here stops deserialization, and the message carries both names so the refused
        // pair can be seen in logs.
        throw new FormatException("Der übertragene Typ wird nicht unterstützt. " + myCopiedName);
      }

      return resultType;
    }
  }
}
