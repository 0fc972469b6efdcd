using System;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
  public class NamedParameter
  {
    private readonly string _name;
    private object _value;

    public string Name
    {
      get => _name;
    }

    public object Value
    {
      get => _value;
      set => _value = value;
    }

    public NamedParameter(string name, object value)
    {
      _name = name;
      _value = value;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is NamedParameter nObj))
      {
        return false;
      }

      if (nObj.Name != null && nObj.Value != null)
      {
        // Value is compared with Equals, so two separately boxed equal
        // numbers match.
        return nObj.Name.Equals(_name) && nObj.Value.Equals(_value);
      }
      if (nObj.Name == null && nObj.Value != null)
      {
        return _name == null && nObj.Value.Equals(_value);
      }
      if (nObj.Name != null && nObj.Value == null)
      {
        return nObj.Name.Equals(_name) && _value == null;
      }

      return _name == null && _value == null;
    }

    /// <summary>
    /// Uses only the name, which equal instances share, so the hash stays stable when the settable
    /// Value changes.
    /// </summary>
    public override int GetHashCode()
    {
      return _name == null ? 0 : _name.GetHashCode();
    }

    public static bool operator ==(NamedParameter parameter1, NamedParameter parameter2)
    {
      // Covers both arguments being null; using == here would recurse.
      if (ReferenceEquals(parameter1, parameter2))
      {
        return true;
      }

      if (parameter1 is null || parameter2 is null)
      {
        return false;
      }

      return parameter1.Equals(parameter2);
    }

    public static bool operator !=(NamedParameter parameter1, NamedParameter parameter2) => !(parameter1 == parameter2);
  }
}
