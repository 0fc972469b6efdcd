namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
  using System;

  /// <summary>
  /// The current dotted name layout, with up to five parts. Every method checks the formal validity
  /// of the name, and the count of parts, before it returns.
  /// </summary>
  internal sealed class OPCodeNameLayout : IOPCodeNameLayout
  {
    public string Compose(string[] parts)
    {
      if (parts == null)
      {
        throw new ArgumentNullException("parts");
      }

      // Only the count is checked here; the content of each part is checked after joining, by
      // ThrowOnFormalInvalidity.
      ParsingHelper.ThrowOnInvalidPartsLength(parts, 0, MaxParts);

      var name = ParsingHelper.JoinParts(parts);
      ParsingHelper.ThrowOnFormalInvalidity(name);
      return name;
    }

    public string Compose(string[] parts, int scope)
    {
      if (parts == null)
      {
        throw new ArgumentNullException("parts");
      }

      ParsingHelper.ThrowOnInvalidPartsLength(parts, 0, MaxParts);

      this.ThrowOnInvalidScopeValue(scope);

      // The result always has exactly scope slots: parts beyond scope are dropped, and missing
      // parts are left null before joining.
      var resultParts = new string[scope];
      CopyParts(parts, resultParts);

      var name = ParsingHelper.JoinParts(resultParts);
      ParsingHelper.ThrowOnFormalInvalidity(name);
      return name;
    }

    public string[] Decompose(string name)
    {
      ParsingHelper.ThrowOnFormalInvalidity(name);

      var parts = ParsingHelper.SplitParts(name);
      ParsingHelper.ThrowOnInvalidPartsLength(parts, 0, MaxParts);
      return parts;
    }

    public string[] Decompose(string name, int scope)
    {
      ParsingHelper.ThrowOnFormalInvalidity(name);

      this.ThrowOnInvalidScopeValue(scope);

      var parts = ParsingHelper.SplitParts(name);
      ParsingHelper.ThrowOnInvalidPartsLength(parts, 0, MaxParts);

      // Slots past the name's own part count stay null, so callers such as OPCodeName can get null
      // entries.
      var resultParts = new string[scope];
      CopyParts(parts, resultParts);

      return resultParts;
    }

    public int MaxParts
    {
      get { return 5; }
    }

    public int GetScope(string name)
    {
      ParsingHelper.ThrowOnFormalInvalidity(name);

      // The scope of a name is the number of dotted parts it has, from 0 to MaxParts.
      var parts = ParsingHelper.SplitParts(name);
      ParsingHelper.ThrowOnInvalidPartsLength(parts, 0, MaxParts);

      return parts.Length;
    }

    public void Validate(string name)
    {
      ParsingHelper.ThrowOnFormalInvalidity(name);
      ParsingHelper.ThrowOnInvalidPartsLength(ParsingHelper.SplitParts(name), 0, this.MaxParts);
    }

    public void Validate(string name, int scope)
    {
      ParsingHelper.ThrowOnFormalInvalidity(name);

      this.ThrowOnInvalidScopeValue(scope);

      // Here scope is passed as the lower bound, so the name must have at least scope parts.
      ParsingHelper.ThrowOnInvalidPartsLength(ParsingHelper.SplitParts(name), scope, MaxParts);
    }

    private static void CopyParts(string[] source, string[] dest)
    {
      for (var i = 0; i < Math.Min(dest.Length, source.Length); i++)
      {
        dest[i] = source[i];
      }
    }

    private void ThrowOnInvalidScopeValue(int scope)
    {
      // Scope must be from 1 to MaxParts. Negative values are not rejected here; a negative size
      // then fails when the array is allocated.
      if (scope == 0)
      {
        throw new ArgumentOutOfRangeException("scope");
      }

      if (scope > this.MaxParts)
      {
        throw new ArgumentOutOfRangeException("scope");
      }
    }
  }
}
