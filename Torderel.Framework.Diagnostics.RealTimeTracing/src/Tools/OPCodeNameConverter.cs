namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// This class provides access to converters.
  /// </summary>
  internal static class OPCodeNameConverter
  {
    /// <summary>
    /// Gets the OPCodeNameConverter for <paramref name="version"/>.
    /// </summary>
    public static Func<string, string> GetConverter(Guid version)
    {
      // Looks up the converter registered for the version; an unknown version throws instead of
      // returning null, so callers never get a converter that cannot run.
      Func<string, string> converter;
      if (!converters.TryGetValue(version, out converter))
      {
        throw new ArgumentOutOfRangeException("version");
      }
      return converter;
    }

    /// <summary>
    /// The current version's OPCodeNameLayout.
    /// </summary>
    private static readonly IOPCodeNameLayout current = CurrentVersion.OPCodeNameLayout;

    /// <summary>
    /// The version10 OPCodeNameLayout.
    /// </summary>
    private static readonly IOPCodeNameLayout version10 = new OPCodeNameLayoutVersion10();

    /// <summary>
    /// Access to the converter from version10 to the current version.
    /// </summary>
    private static readonly Func<string, string> fromVersion10 = name =>
    {
      // Decompose validates the name, so a malformed or over-long 1.0 name throws here before any
      // mapping is done.
      string[] version10Parts = version10.Decompose(name);
      int numberOfVersion10Parts = version10Parts.Length;

      // The current layout has an extra second level, so each 1.0 part moves one slot to the right
      // and slot 1 starts empty. For example "A.B.C" becomes A, "", B, C, "".
      string[] currentVersionParts = new string[current.MaxParts];
      // The domain keeps its position; only parts after it are shifted.
      currentVersionParts[0] = version10Parts[0];
      currentVersionParts[1] = String.Empty;
      currentVersionParts[2] = numberOfVersion10Parts > 1 ? version10Parts[1] : String.Empty;
      currentVersionParts[3] = numberOfVersion10Parts > 2 ? version10Parts[2] : String.Empty;
      currentVersionParts[4] = numberOfVersion10Parts > 3 ? version10Parts[3] : String.Empty;

      // 1.0 operations in BasisDomain include AP names which must be adopted.
      if (version10Parts[0] == "IrwBasis")
      {
        // A one-part name has no second level to map, so this branch is skipped and slot 1 stays
        // empty.
        if (numberOfVersion10Parts > 1)
        {
          switch (version10Parts[1])
          {
            case "DataAccess":
              currentVersionParts[1] = "SysCmp";

              // Only these four third-level names are shortened; any other value stays as it was
              // shifted into slot 3.
              if (numberOfVersion10Parts > 2)
              {
                switch (version10Parts[2])
                {
                  case "DataAccessService":
                    currentVersionParts[3] = "Service";
                    break;
                  case "DataAccessBase":
                    currentVersionParts[3] = "Base";
                    break;
                  case "SpecificDAS":
                    currentVersionParts[3] = "Specific";
                    break;
                  case "LowLevelCommand":
                    currentVersionParts[3] = "LowLevel";
                    break;
                }
              }
              break;

            case "Metadata":
            case "AppFrame":
            case "AccessManager":
            case "Dsp":
            case "StatementManager":
            case "BuchenSession":
            case "StandardUI":
            case "Reports":
              currentVersionParts[1] = "SysCmp";
              break;

            // Besides filling slot 1, this case and "DataAccessIndependent" also replace the
            // shifted third-level name in slot 2.
            case "DataAccessDependent":
              currentVersionParts[1] = "SysCmp";
              currentVersionParts[2] = "DADependent";
              break;

            case "Kernel":
              currentVersionParts[1] = "Kernel";
              break;

            // These keep slot 1 empty, the same as an unmapped second level.
            case "Forms":
            case "Tools":
              currentVersionParts[1] = String.Empty;
              break;

            case "DataAccessIndependent":
              currentVersionParts[1] = "SysCmp";
              currentVersionParts[2] = "AppFrame";
              break;
          }
        }
      }

      // The output keeps the input's depth plus one inserted level, so a 2-part 1.0 name gives 3
      // parts. More than four parts cannot reach this point, because Decompose limits 1.0 names to
      // five; with exactly five parts the default throws.
      switch (numberOfVersion10Parts)
      {
        case 1:
          // A domain-only name is returned as it is, without being composed.
          return currentVersionParts[0];
        case 2:
          return current.Compose(new[] { currentVersionParts[0], currentVersionParts[1], currentVersionParts[2] });
        case 3:
          return current.Compose(new[] { currentVersionParts[0], currentVersionParts[1], currentVersionParts[2], currentVersionParts[3] });
        case 4:
          return current.Compose(new[] { currentVersionParts[0], currentVersionParts[1], currentVersionParts[2], currentVersionParts[3], currentVersionParts[4] });
        default:
          throw new InvalidOperationException("Unexpected number of parts");
      }
    };

    /// <summary>
    /// Converter that returns the name unchanged.
    /// </summary>
    private static readonly Func<string, string> noop = name => name;

    /// <summary>
    /// Guid.Empty and the two fixed version guids are all read as 1.0 data. The current version
    /// maps to the identity converter, so current names pass through unchanged.
    /// </summary>
    private static readonly IDictionary<Guid, Func<string, string>> converters = new Dictionary<Guid, Func<string, string>>
    {
      { CurrentVersion.Version, noop },
      { Guid.Empty, fromVersion10 },
      { new Guid("{C3FCD060-76EA-4A8C-A739-0ACC9B21E102}"), fromVersion10 },
      { new Guid("{DD7E2526-D495-42EB-85AF-6D0E5D32ABBC}"), fromVersion10 },
    };

    /// <summary>
    /// The 1.0 name layout, as used when reading older names. Its members have the same rules as
    /// OPCodeNameLayout.
    /// </summary>
    private sealed class OPCodeNameLayoutVersion10 : IOPCodeNameLayout
    {
      public string Compose(string[] parts)
      {
        if (parts == null)
        {
          throw new ArgumentNullException("parts");
        }

        // Lower bound 0 means any count from zero up to MaxParts is accepted.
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

        // If the input has more parts than scope, the extra parts are cut off; if it has fewer,
        // the remaining slots stay null.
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
}
