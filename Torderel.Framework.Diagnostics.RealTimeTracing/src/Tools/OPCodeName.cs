namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
  using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

  using System;

  /// <summary>
  /// Helper class that handles access to an OPCode's external representations.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Provides a single API to all meaningful external representations of an <see cref="OPCode"/>
  /// including name segments and scope informations.
  /// </para>
  /// <para>
  /// Deprecated operation values in the 1.0 format are decomposed in/converted to the actual representation by
  /// <see cref="OPCodeNameConverter"/>.
  /// </para>
  /// </remarks>
  public sealed class OPCodeName : IEquatable<OPCodeName>
  {
    /// <summary>
    /// References the OPCode layout of the actual version 2.0.
    /// </summary>
    private static readonly IOPCodeLayout layout = CurrentVersion.OPCodeLayout;

    /// <summary>
    /// References the OPCodeName layout of the actual version 2.0.
    /// </summary>
    private static readonly IOPCodeNameLayout nameLayout = CurrentVersion.OPCodeNameLayout;

    /// <summary>
    /// Holds the layout of the actual version 2.0.
    /// </summary>
    private static readonly int maxParts = layout.MaxParts;

    /// <summary>
    /// Holds the mask of the actual version 2.0.
    /// </summary>
    private static readonly uint mask = layout.GetMasks()[maxParts];

    /// <summary>
    /// Holds the name representation strings.
    /// </summary>
    private readonly string[] names;

    /// <summary>
    /// Holds the operation value part represantation.
    /// </summary>
    private readonly int[] parts;

    /// <summary>
    /// Holds the full-length string representation.
    /// </summary>
    private string fullName;

    /// <summary>
    /// Flags names change.
    /// </summary>
    private bool dirty;

    /// <summary>
    /// Holds the maximum scope of the actual OPCodeName.
    /// </summary>
    private OPCodeScope scope;

    /// <summary>
    /// Gets the type containing the <see cref="OPCode"/>'s declaration.
    /// </summary>
    public string ExportingType { get; private set; }

    /// <summary>
    /// Gets the assembly containing the <see cref="OPCode"/>'s declaration.
    /// </summary>
    public string ExportingAssembly { get; private set; }

    /// <summary>
    /// Gets the operation value for use in <see cref="OPCode"/>or <see cref="OPCodeFilter"/>.
    /// </summary>
    public uint OperationValue
    {
      // Composed again from the numeric parts on each call; it is not cached.
      get
      {
        return layout.Compose(parts);
      }
    }

    /// <summary>
    /// Gets the numerical version of the Domain.
    /// </summary>
    public OPDomain Domain
    {
      get
      {
        return (OPDomain)parts[0];
      }
    }

    /// <summary>
    /// Gets the name of the Domain.
    /// </summary>
    public string DomainName
    {
      get
      {
        return names[0];
      }
      
      // Only the setters of the domain and application names (and Scope) mark the full name as
      // stale. Changing the component, module or code name leaves the cached FullName unchanged.
      internal set
      {
        names[0] = value;
        dirty = true;
      }
    }

    /// <summary>
    /// Gets the numerical version of the Application.
    /// </summary>
    public int Application
    {
      get
      {
        return parts[1];
      }
    }

    /// <summary>
    /// Gets the name of the Application.
    /// </summary>
    public string ApplicationName
    {
      get
      {
        return names[1];
      }

      internal set
      {
        names[1] = value;
        dirty = true;
      }
    }

    /// <summary>
    /// Gets the numerical version of the Component.
    /// </summary>
    public int Component
    {
      get
      {
        return parts[2];
      }
    }

    /// <summary>
    /// Gets the name of the Component.
    /// </summary>
    public string ComponentName
    {
      get
      {
        return names[2];
      }

      internal set
      {
        names[2] = value;
      }
    }

    /// <summary>
    /// Gets the numerical version of the Module.
    /// </summary>
    public int Module
    {
      get
      {
        return parts[3];
      }
    }

    /// <summary>
    /// Gets the name of the Module.
    /// </summary>
    public string ModuleName
    {
      get
      {
        return names[3];
      }

      internal set
      {
        names[3] = value;
      }
    }

    /// <summary>
    /// Gets the numerical version of the Code.
    /// </summary>
    public int Code
    {
      get
      {
        return parts[4];
      }
    }

    /// <summary>
    /// Gets the name of the Code.
    /// </summary>
    public string CodeName
    {
      get
      {
        return names[4];
      }

      internal set
      {
        names[4] = value;
      }
    }

    /// <summary>
    /// Gets the string representation version of the <see cref="OPCode"/>
    /// seperated by dots like specified in <see cref="OPCode.Name"/>.
    /// </summary>
    public string FullName
    {
      get
      {
        if (this.dirty)
        {
          this.fullName = this.ToString();
        }

        // Resets the flag even when no name was cached; FullName then caches the text for the
        // current scope.
        this.dirty = false;
        return this.fullName;
      }
    }

    /// <summary>
    /// Specifies up to which scope string representations are avaliable.
    /// </summary>
    public OPCodeScope Scope
    {
      get { return this.scope; }

      internal set
      {
        this.scope = value;
        this.dirty = true;
      }
    }

    /// <summary>
    /// Gets the <see cref="OPCodeName"/> validity state.
    /// </summary>
    /// <remarks>
    /// In order to restore an <see cref="OPCodeName"/> from serialization the class
    /// contains a dummy to prevent creation of an invalid instance.
    /// </remarks>
    public bool IsValid
    {
      get
      {
        return this.parts != null && this.names != null;
      }
    }

    /// <summary>
    /// Creates an instance whose IsValid is false; the methods that check IsValid throw until parts
    /// and names are set.
    /// </summary>
    internal OPCodeName()
    {
    }

    /// <summary>
    /// Creates a new instance of the <see cref="OPCodeName"/> class.
    /// </summary>
    /// <param name="operationValue">The operation value.</param>
    /// <param name="path">The path with full length.</param>
    /// <param name="exportingType">The exporting type.</param>
    /// <param name="exportingAssembly">The exporting assembly.</param>
    public OPCodeName(uint operationValue, string path, string exportingType, string exportingAssembly)
    {
      // The mask drops bits outside the current layout before the value is split into parts.
      this.parts = layout.Decompose(operationValue & mask);
      // Pads names to maxParts, with null slots past the path's own depth, so indexing names[0..4]
      // never goes out of range.
      this.names = nameLayout.Decompose(path, maxParts);
      this.scope = (OPCodeScope)nameLayout.GetScope(path);
      this.dirty = true;
      this.ExportingType = exportingType;
      this.ExportingAssembly = exportingAssembly;
    }

    /// <summary>
    /// An entry read from a file, with no exporting type or assembly.
    /// </summary>
    public OPCodeName(uint operationValue, string path)
      : this(operationValue, path, null, null)
    {
    }

    internal OPCodeName(uint operationValue, OPCodeScope scope)
    {
      this.names = new string[maxParts];
      this.dirty = true;
      this.parts = layout.Decompose(operationValue & mask);
      // Goes through the property so that dirty is set again, consistent with the line above; the
      // names stay null until they are set through the internal setters.
      this.Scope = scope;
    }

    /// <summary>
    /// Gets the full-length string representation
    /// seperated by dots like specified in <see cref="OPCode.Name"/>.
    /// </summary>
    /// <returns>The full-length string representation.</returns>
    public override string ToString()
    {
      return this.ToString(this.scope);
    }

    /// <summary>
    /// Gets the string representation versions of the <see cref="OPCode"/>'s name in all hierachy levels
    /// seperated by dots beginning at the last rendered hierachy level (e.g. "Domain" or "App", ...)
    /// like specified in <see cref="OPCode.Name"/>.
    /// </summary>
    /// <param name="opCodeScope">The last scoped hierachy level of this method.</param>
    /// <returns>The string representation scoped to specified hierachy level.</returns>
    public string ToString(OPCodeScope opCodeScope)
    {
      if (!this.IsValid)
      {
        throw new InvalidOperationException(Resources.InvalidOPCodeName);
      }

      // A scope deeper than the names that are available is rejected, because those slots would be
      // null.
      if (this.scope < opCodeScope)
      {
        throw new ArgumentOutOfRangeException("opCodeScope");
      }

      // The cache holds only the full-scope name. Any other scope, or stale data, is composed
      // again each time.
      if (this.dirty || string.IsNullOrWhiteSpace(this.fullName) || opCodeScope != this.scope)
      {
        return nameLayout.Compose(this.names, (int)opCodeScope);
      }

      return this.fullName;
    }

    /// <summary>
    /// Gets a <see cref="OPCode"/> instance representing the <see cref="OPCodeName"/>.
    /// </summary>
    /// <returns>
    /// The <see cref="OPCode"/> representing the actual state of <see cref="OPCodeName"/>.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">When <see cref="OPCodeName"/> is not initialized or when scope is lower than Code.</exception>
    public OPCode ToOPCode()
    {
      if (!this.IsValid)
      {
        throw new InvalidOperationException(Resources.InvalidOPCodeName);
      }

      // Only a fully qualified name maps to a single OPCode; partial scopes must be used as
      // filters.
      if (this.scope != OPCodeScope.Code)
      {
        throw new InvalidOperationException(Resources.InvalidScope);
      }

      return new OPCode(this.OperationValue);
    }

    /// <summary>
    /// Gets a <see cref="OPCodeFilter"/> instance representing the state of the <see cref="OPCodeName"/> instance.
    /// </summary>
    /// <returns>The <see cref="OPCodeFilter"/> representing the actual state of this instance scoped to <see cref="Scope"/>.</returns>
    /// <exception cref="System.InvalidOperationException">When <see cref="OPCodeName"/> is not initialized.</exception>
    public OPCodeFilter ToOPCodeFilter()
    {
      return this.ToOPCodeFilter(this.scope);
    }

    /// <summary>
    /// Gets a <see cref="OPCodeFilter"/> instance representing the state of the <see cref="OPCodeName"/> instance
    /// scoped to specified scope.
    /// </summary>
    /// <param name="filterScope">The scope up to which the filter is specified.</param>
    /// <returns>The <see cref="OPCodeFilter"/> representing the actual state of this instance scoped to <paramref name="filterScope"/>.</returns>
    /// <exception cref="System.InvalidOperationException">When <see cref="OPCodeName"/> is not initialized.</exception>
    /// <exception cref="System.ArgumentOutOfRangeException">When <paramref name="filterScope"/> is higher than <see cref="Scope"/>.</exception>
    public OPCodeFilter ToOPCodeFilter(OPCodeScope filterScope)
    {
      if (!this.IsValid)
      {
        throw new InvalidOperationException(Resources.InvalidOPCodeName);
      }

      if (this.scope < filterScope)
      {
        throw new ArgumentOutOfRangeException("filterScope");
      }

      return new OPCodeFilter(this.OperationValue, filterScope);
    }

    /// <summary>
    /// Indicates whether the current instance of <see cref="OPCodeName"/> overlaps 
    /// the specified <see cref="OPCodeName"/>.
    /// </summary>
    /// <param name="other">An <see cref="OPCodeName"/> instance to compare with this instance.</param>
    /// <returns>true if the specified <see cref="OPCodeName"/> overlaps this instance; otherwise, false.</returns>
    /// <exception cref="System.InvalidOperationException">if either this instance or <paramref name="other"/> is not initialized.</exception>
    /// <exception cref="System.ArgumentNullException">When the parameter <paramref name="other"/> is <c>null</c>.</exception>
    public bool Covers(OPCodeName other)
    {
      if (!this.IsValid)
      {
        throw new InvalidOperationException(Resources.InvalidOPCodeName);
      }

      if (other == null)
      {
        throw new ArgumentNullException("other");
      }

      // A name covers another only if it is at least as deep and matches on all of the other
      // name's levels. For example A.B.C covers A.B.
      if (this.scope < other.scope)
      {
        return false;
      }

      // The names are compared ordinally and case-sensitively, one level at a time. The numeric
      // parts are not compared.
      for (var i = 0; i < (int)other.scope; i++)
      {
        if (!string.Equals(this.names[i], other.names[i]))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Indicates whether the current instance of <see cref="OPCodeName"/> is overlapped 
    /// by the specified <see cref="OPCodeName"/>.
    /// </summary>
    /// <param name="other">An <see cref="OPCodeName"/> instance to compare with this instance.</param>
    /// <returns>true if the specified <see cref="OPCodeName"/> overlaps this instance; otherwise, false.</returns>
    /// <exception cref="System.InvalidOperationException">if either this instance or <paramref name="other"/> is not initialized.</exception>
    /// <exception cref="System.ArgumentNullException">When the parameter <paramref name="other"/> is <c>null</c>.</exception>
    public bool IsCoveredBy(OPCodeName other)
    {
      if (!this.IsValid)
      {
        throw new InvalidOperationException(Resources.InvalidOPCodeName);
      }

      if (other == null)
      {
        throw new ArgumentNullException("other");
      }

      if (this.scope > other.scope)
      {
        return false;
      }

      for (var i = 0; i < (int)this.scope; i++)
      {
        if (!string.Equals(this.names[i], other.names[i]))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Determines whether the specified <see cref="object" />, is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
    /// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      var other = obj as OPCodeName;
      return other != null && this.Equals(other);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
    public bool Equals(OPCodeName other)
    {
      if (other == null)
      {
        return false;
      }

      if (!this.IsValid)
      {
        return false;
      }

      // A name is never equal to an invalid instance. Equal objects always have the same
      // OperationValue, so hashing on that value alone keeps GetHashCode consistent with Equals.
      return this.OperationValue == other.OperationValue
        && this.scope == other.scope
        && this.names[0] == other.names[0]
        && this.names[1] == other.names[1]
        && this.names[2] == other.names[2]
        && this.names[3] == other.names[3]
        && this.names[4] == other.names[4];
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>A hash code for the current <see cref="object" />.</returns>
    public override int GetHashCode()
    {
      return this.OperationValue.GetHashCode();
    }

    /// <summary>
    /// Provides the equality operator for type-safe comparison of <see cref="OPCodeName" /> instances.
    /// </summary>
    /// <param name="self">The <see cref="OPCodeName" /> on the left.</param>
    /// <param name="other">The <see cref="OPCodeName" /> on the right.</param>
    /// <returns><c>true</c> if <see cref="OPCodeName" />s are equal, <c>false</c> otherwise.</returns>
    public static bool operator ==(OPCodeName self, OPCodeName other)
    {
      // Checks with ReferenceEquals to avoid calling this operator again and recursing.
      return ReferenceEquals(self, null) ? ReferenceEquals(other, null) : self.Equals(other);
    }

    /// <summary>
    /// Provides the inequality operator for type-safe comparison of <see cref="OPCodeName" /> instances.
    /// </summary>
    /// <param name="self">The <see cref="OPCodeName" /> on the left.</param>
    /// <param name="other">The <see cref="OPCodeName" /> on the right.</param>
    /// <returns><c>false</c> if <see cref="OPCodeName" />s are equal, <c>true</c> otherwise.</returns>
    public static bool operator !=(OPCodeName self, OPCodeName other)
    {
      return !(self == other);
    }
  }
}
