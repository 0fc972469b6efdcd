/*
 * Carries a call's parameters between processes as a data contract: the full name of a type plus
 * two keyed containers. One container holds strings. The other holds values converted to byte
 * arrays by ObjectTransformer. Senders fill the package with the Add methods, and receivers read
 * it with the Get, TryGet and Exists methods using the same keys. GetGenericField reads only int,
 * bool and Dictionary<string, string>.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://xml.torderel.example/ConfigDB/v01")]
  public class RemoteServiceCallDataPackage
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
    [DataMemberAttribute]
    public string Type { get; private set; }

    /// <summary>
    /// Private readonly, yet marked as data members: DataContractSerializer fills them on
    /// deserialization without running the constructor.
    /// </summary>
    [DataMemberAttribute]
    private readonly Dictionary<string, byte[]> ContainerByte;
    [DataMemberAttribute]
    private readonly Dictionary<string, string> ContainerString;

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public RemoteServiceCallDataPackage(Type objType)
    {
      // Only the type's full name is kept; a null objType throws NullReferenceException here.
      Type = objType.FullName;
      ContainerString = new Dictionary<string, string>();
      ContainerByte = new Dictionary<string, byte[]>();
    }

    public void AddGenericField<T>(string key, T value)
    {
      byte[] b = ObjectTransformer.ToByteArray(value);
      // Dictionary.Add throws ArgumentException on a duplicate key, so each key can be added once.
      ContainerByte.Add(key, b);
    }

    /// <summary>
    /// Liefert einen Wert für den gegebenen Schlüssel.
    /// </summary>
    public T GetGenericField<T>(string key)
    {
      // The same three types that the serialization binder admits by name from mscorlib.
      Type[] supportedTypes2ByteArray = new Type[] {
        typeof(int),
        typeof(bool),
        typeof(Dictionary<string, string>)
      };

      Boolean isSupportedType = false;

      foreach (Type supportedType2ByteArray in supportedTypes2ByteArray)
      {
        if (typeof(T) == supportedType2ByteArray)
        {
          isSupportedType = true;
          break;
        }
      }

      if (!isSupportedType)
      {
        throw new ConfigException(
            "Der angeforderte Typ wird von dieser Schnittstelle nicht unterstützt.");
      }

      // A missing key throws KeyNotFoundException after the type check has passed.
      byte[] byteObj = ContainerByte[key];
      return ObjectTransformer.Transform<T>(byteObj);
    }

    public T TryGetGenericField<T>(string key, T defaultValue)
    {
      T resultValue = defaultValue;

      byte[] resultValue2Transform;
      // Unlike GetGenericField, T is not checked against a type list here; the default is returned
      // only when the key is absent.
      if (ContainerByte.TryGetValue(key, out resultValue2Transform))
      {
        resultValue = ObjectTransformer.Transform<T>(resultValue2Transform);
      }

      return resultValue;
    }

    public bool ExistsGenericField(string key)
    {
      return ContainerByte.ContainsKey(key);
    }

    public void AddStringField(string key, string value)
    {
      // Same duplicate-key rule as the byte container: a second Add with the same key throws
      // ArgumentException.
      ContainerString.Add(key, value);
    }

    public string GetStringField(string key)
    {
      // Throws KeyNotFoundException for a missing key; TryGetStringField avoids this.
      return ContainerString[key];
    }

    public bool ExistsStringField(string key)
    {
      return ContainerString.ContainsKey(key);
    }

    public string TryGetStringField(string key, string defaultValue)
    {
      string result = defaultValue;

      string val;
      if (ContainerString.TryGetValue(key, out val))
      {
        result = val;
      }

      return result;
    }

    public override string ToString()
    {
      String res = "RemoteServiceCallDataPackage: " + Type;
      try
      {
        // Only string fields are listed; byte fields are not shown. Any exception while building
        // the text is swallowed, and the text built so far is returned.
        foreach (KeyValuePair<string, string> kvp in ContainerString)
        {
          res += string.Format("\r\n{0}={1}", kvp.Key, kvp.Value);
        }
      }
      catch
      {
      }

      return res;
    }
  }
}
