namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
  using System;

  /// <summary>Defines an operation code.</summary>
  /// <remarks>
  ///   <para>
  ///     An operation code has the following parts:
  ///   </para>
  ///   <list type="bullet">
  ///     <item>
  ///       <term><b>Domain</b></term>
  ///       <description>
  ///         Defines a code domain and restricts the maximum length of a trace.
  ///       </description>
  ///     </item>
  ///     <item>
  ///       <term><b>Application</b></term>
  ///       <description>
  ///         Used inside a domain to identify an application within a domain.
  ///       </description>
  ///     </item>
  ///     <item>
  ///       <term><b>Component</b></term>
  ///       <description>
  ///         Used inside an application to define a component or a group of cohesive modules.
  ///       </description>
  ///     </item>
  ///     <item>
  ///       <term><b>Module</b></term>
  ///       <description>
  ///         Used inside a component to define a group of cohesive functions.
  ///       </description>
  ///     </item>
  ///     <item>
  ///       <term><b>Code</b></term>
  ///       <description>
  ///         Used inside a module to define an atomic single actor.
  ///       </description>
  ///     </item>
  ///     <item>
  ///       <term><b>Tags</b></term>
  ///       <description>
  ///         Can be used to provide a set of additional behavioral information of an operation code.
  ///       </description>
  ///     </item>
  ///   </list>
  /// </remarks>
  /// <seealso href="SmartTrace.Tagging.OPCodeLayout.htm"/>
  public struct OPCode
      : IEquatable<OPCode>
  {
    private readonly uint val;

    /// <summary>No related operation code.</summary>
    public static readonly OPCode None;

    /// <summary>
    /// Stores the raw value with no checks, so reserved domains and unpacked values are accepted
    /// here. FromUInt32 and trace readers rely on this.
    /// </summary>
    internal OPCode(uint oc)
    {
      this.val = oc;
    } // OpCode.ctor

    /// <summary>Indicates whether this operation code is built using <see cref="OPCode(OPDomain, int, int, int, int, OPCodeTags)"/>.</summary>
    /// <returns>true if this operation code is built using <see cref="OPCode(OPDomain, int, int, int, int, OPCodeTags)"/>.</returns>
    public bool IsValid
    {
      // True for any nonzero value, including values taken through FromUInt32 such as BadOPCode.
      get { return this.val != 0; }
    } // OpCode.IsValid

    /// <summary>Indicates whether this operation code describes a gap in a trace.</summary>
    /// <returns>true if this operation code describes a gap in a trace.</returns>
    /// <seealso cref="OPCode.InternalCodes.Gap"/>
    public bool IsGap
    {
      // Exact complement of IsValid: default(OPCode), None and InternalCodes.Gap all hold 0.
      get { return this.val == 0; }
    } // OpCode.IsGap

    /// <summary>Converts this operation code into a <see cref="UInt32"/>.</summary>
    /// <returns>A <see cref="UInt32"/> instance containing the operation code translated into a binary format.</returns>
    public static implicit operator uint(OPCode from)
    {
      return from.ToUInt32();
    } // OpCode.operator uint

    /// <summary>Converts this operation code into a <see cref="UInt32"/>.</summary>
    /// <returns>A <see cref="UInt32"/> instance containing the operation code translated into a binary format.</returns>
    public uint ToUInt32()
    {
      return this.val;
    } // OpCode.ToUInt32

    /// <summary>Converts a <see cref="UInt32"/> into an operation code.</summary>
    /// <param name="from">An arbitrary <see cref="UInt32"/> value.</param>
    /// <returns>The value as it is imprinted in a trace.</returns>
    public static OPCode FromUInt32(uint from)
    {
      // No validation, so the parts of an arbitrary value are whatever the layout extracts from
      // it.
      return new OPCode(from);
    } // OpCode.FromUInt32

    /// <summary>Indicates whether this instance and a specified object are equal.</summary>
    /// <param name="obj"></param>
    /// <returns>true if obj is an OPCode and equals the value of this instance; otherwise, false.</returns>
    public override bool Equals(object obj)
    {
      return obj is OPCode
          && this.Equals((OPCode)obj);
    } // OpCode.Equals

    /// <summary>Returns a value indicating whether the value of this instance is equal to the value of another specified OPCode instance.</summary>
    /// <param name="other">An OPCode instance to compare to this instance.</param>
    /// <returns>true if the value parameter equals the value of this instance; otherwise, false.</returns>
    public bool Equals(OPCode other)
    {
      // Compares through the implicit uint conversion. Equality and GetHashCode both depend only
      // on val, so they stay consistent.
      return this.val == (uint)other;
    } // OpCode.Equals

    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode()
    {
      return this.val.GetHashCode();
    } // OpCode.GetHashCode

    /// <summary>Indicates whether the values of two specified OpCode objects are equal.</summary>
    public static bool operator ==(OPCode self, OPCode other)
    {
      return self.Equals(other);
    } // OpCode.operator ==

    /// <summary>Indicates whether the values of two specified OpCode objects are not equal.</summary>
    public static bool operator !=(OPCode self, OPCode other)
    {
      return !self.Equals(other);
    } // OpCode.operator !=

    /// <summary>
    /// Every compose and decompose goes through this one layout. A value read from a trace decodes
    /// correctly only if this layout matches the one it was written with.
    /// </summary>
    private static readonly IOPCodeLayout layout
    = CurrentVersion.OPCodeLayout;

    /// <summary>Initializes an operation code.</summary>
    /// <param name="domain">Initial bit setting of the domain part.</param>
    /// <param name="application">Initial bit setting of the application part.</param>
    /// <param name="component">Initial bit setting of the component part.</param>
    /// <param name="module">Initial bit setting of the module part.</param>
    /// <param name="code">Initial bit setting of the code part.</param>
    /// <param name="tags">Initial bit setting of the tag part.</param>
    /// <remarks>
    ///   An <see cref="OPCode"/> object should have been created using <see cref="OPCode(OPDomain, int, int, int, int, OPCodeTags)"/>.
    /// </remarks>
    public OPCode(
        OPDomain domain,
        int application,
        int component,
        int module,
        int code,
        OPCodeTags tags = OPCodeTags.None)
      : this(domain, application, component, module, code, tags, false)
    {
    } // OpCode.ctor

    private OPCode(
        OPDomain domain,
        int application,
        int component,
        int module,
        int code,
        OPCodeTags tags,
        bool allowInternalDomain)
    {
      // A user should take care to not use one of the reserved domains within a trace.
      if (!allowInternalDomain)
      {
        // Domains whose integer value is 0 or 1, and BadOPDomain, are reserved; only the private
        // path with allowInternalDomain set, used by the nested containers, can build codes in
        // them.
        if ((int)domain <= 1 || domain == OPDomain.BadOPDomain)
          throw new ArgumentOutOfRangeException(nameof(domain));
      }

      // Compose packs each part into its bit slot. A part too wide for its slot would be cut off
      // or spill into a neighbour, so the value is decomposed again below and every part must come
      // back unchanged.
      this.val = layout.Compose(
          (int)domain,
          application,
          component,
          module,
          code,
          (int)tags);

      // Check: all the fields must not be overwritten.
      int[] items = layout.Decompose(this.val);
      // The first part that does not match is the one named in the exception. If bits spill into a
      // neighbour, that need not be the argument that was too large.
      if (items[0] != (int)domain)
        throw new ArgumentOutOfRangeException(nameof(domain));
      if (items[1] != application)
        throw new ArgumentOutOfRangeException(nameof(application));
      if (items[2] != component)
        throw new ArgumentOutOfRangeException(nameof(component));
      if (items[3] != module)
        throw new ArgumentOutOfRangeException(nameof(module));
      if (items[4] != code)
        throw new ArgumentOutOfRangeException(nameof(code));
      if (items[5] != (int)tags)
        throw new ArgumentOutOfRangeException(nameof(tags));
    } // OpCode.ctor
    #region OPDomain

    /// <summary> Returns the domain of this operation code.</summary>
    public OPDomain Domain
    {
      // Decompose returns the parts in the order domain, application, component, module, code,
      // tags, the same order the constructor passes to Compose. Each part getter decomposes the
      // whole value again, so reading all six parts costs six decompositions.
      get { return (OPDomain)layout.Decompose(this.val)[0]; }
    } // OpCode.Domain
    #endregion OPDomain

    #region Application

    /// <summary> Returns the application of this operation code.</summary>
    public int Application
    {
      get { return layout.Decompose(this.val)[1]; }
    } // OpCode.Application
    #endregion Application

    #region Component

    /// <summary> Returns the component of this operation code.</summary>
    public int Component
    {
      get { return layout.Decompose(this.val)[2]; }
    } // OpCode.Component
    #endregion Component

    #region Module

    /// <summary> Returns the module of this operation code.</summary>
    public int Module
    {
      get { return layout.Decompose(this.val)[3]; }
    } // OpCode.Module
    #endregion Module

    #region Code

    /// <summary> Returns the code of this operation code.</summary>
    public int Code
    {
      get { return layout.Decompose(this.val)[4]; }
    } // OpCode.Code
    #endregion Code

    #region Tags

    /// <summary> Returns the tags of this operation code.</summary>
    public OPCodeTags Tags
    {
      get { return (OPCodeTags)layout.Decompose(this.val)[5]; }
    } // OpCode.Tags
    #endregion Tags

    #region nested classes

    /// <summary>
    /// A typed zero for the application and component constants of the containers. The Create
    /// methods pass the literal 0 for the same parts.
    /// </summary>
    private enum InternalValues
    {
      None = 0
    } // OpCode.InternalValues

    /// <summary>Container class for user-available operation codes of the <see cref="OPDomain.Internal"/> domain.</summary>
    /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
    [OPCodeParent("Internal//", 0)]
    public sealed class InternalCodes
        : IOPCodeDefinition
    {
      /// <summary>
      /// These record the fixed parts of every code in this container. Create passes the same
      /// values as literals, so the two must change together.
      /// </summary>
      private const OPDomain DOMAIN = OPDomain.Internal;
      private const OPCode.InternalValues APPLICATION = OPCode.InternalValues.None;
      private const OPCode.InternalValues COMPONENT = OPCode.InternalValues.None;

      /// <summary>Describes a gap in a trace.</summary>
      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Gap;

      /// <summary>
      /// The member values become the module part of each code. Renumbering one changes the binary
      /// value of codes already written to traces.
      /// </summary>
      private enum Module
      {
        None = 0,
        Statistics = 1,
        References = 2,
      } // OpCode.InternalCodes.Module

      private InternalCodes()
      {
        // does not need to be instantiated.
      } // OpCode.InternalCodes.ctor

      /// <summary>
      /// Every static code in a container is built during type initialization. If one did not fit
      /// the layout, the constructor would throw and every later access to the container would fail
      /// with a TypeInitializationException. Gap has no initializer, so it stays at value 0, equals
      /// None and reports IsGap. BadOPCode skips Create and all checks by taking UInt32.MaxValue
      /// directly.
      /// </summary>
      private static OPCode Create(Module module, int code)
      {
        return new OPCode(
            OPDomain.Internal,
            0,
            0,
            (int)module,
            code,
            OPCodeTags.None,
            true);
      } // OpCode.InternalCodes.Create
      #region OperationCode

      /// <summary>An invalid operation code.</summary> 
      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [OPCodeName("BadOPDomain////BadOPCode", Consistent = false)]
      [SuppressProtectedOPDomainException]
      public static readonly OPCode BadOPCode = FromUInt32(UInt32.MaxValue);
      #endregion OperationCode
      #region General

      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode CreateSharedMemory
          = Create(Module.None, 1);

      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode AddUser
          = Create(Module.None, 2);

      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode MissingTraceEntry
          = Create(Module.None, 3);
      #endregion General
      /// <summary>Used to communicate the version during initialization.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Version = Create(Module.None, 4);

      #region Statistics

      /// <summary>Contains process statistics: #processes, #modules, #rebased.</summary> 
      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Statistics
          = Create(Module.Statistics, 0);

      /// <summary>Contains some basic system information: CPU cores, CPU bits, OS version, RAM size.</summary> 
      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode SystemInfo
          = Create(Module.Statistics, 1);
      #endregion Statistics
      #region References

      /// <summary>Signals the cleanup of a registered object reference.</summary> 
      /// <overloads>The domain <see cref="OPDomain.Internal"/> is reserved and can not be use explicitly in trace calls.</overloads>
      [OPCodeName("Internal///References/Cleanup")]
      [SuppressProtectedOPDomainException]
      public static readonly OPCode CleanupReferences
          = Create(Module.References, 0);
      #endregion References
    } // OpCode.InternalCodes

    /// <summary>Container class for general operation codes of the <see cref="OPDomain.General"/> domain.</summary>
    [OPCodeParent("General//", 0x04000000)]
    public sealed class General
        : IOPCodeDefinition
    {
      private const OPDomain DOMAIN = OPDomain.General;
      private const OPCode.InternalValues APPLICATION = OPCode.InternalValues.None;
      private const OPCode.InternalValues COMPONENT = OPCode.InternalValues.None;

      private enum Module
      {
        None = 0,
        Error = 1,
        Performance = 2,
      } // OpCode.General.Module

      private General()
      {
        // does not need to be instantiated.
      } // OpCode.General.ctor

      /// <summary>
      /// allowInternalDomain is true here too, so these codes skip the reserved-domain check
      /// whatever integer value OPDomain.General has. The round-trip width check still runs.
      /// </summary>
      private static OPCode Create(Module module, int code)
      {
        return new OPCode(
            OPDomain.General,
            0,
            0,
            (int)module,
            code,
            OPCodeTags.None,
            true);
      } // OpCode.General.Create
      #region General

      /// <summary>General comment, normally as part of a span.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Comment
          = Create(Module.None, 0);

      /// <summary>Parameter 1 of this object is its type descriptor if available.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode CreateObject
          = Create(Module.None, 1);

      /// <summary>Identifies the <see cref="CreateObject"/> entry to complete it.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode DestroyObject
          = Create(Module.None, 2);

      /// <summary>Contains the guid and, if any, a comment.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Guid
          = Create(Module.None, 3);

      /// <summary>Contains the object id and, if any, a comment.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Object
          = Create(Module.None, 4);
      #endregion General
      #region Error

      /// <summary>Identifies an error leading to immediate termination of a program.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Error
          = Create(Module.Error, 0);

      /// <summary>Identifies an assertion which may have been granted by 'AssertEnabled'.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Assert
          = Create(Module.Error, 1);

      /// <summary>Identifies code which should not be used anymore.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Obsolete
          = Create(Module.Error, 2);
      #endregion Error
      #region Performance

      /// <summary>Indicates end of a timed section or an instantaneous event.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Stop
          = Create(Module.Performance, 0);

      /// <summary>Normally complete with <see cref="Stop"/>, but can also stand alone for an instantaneous event.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Event
          = Create(Module.Performance, 1);

      /// <summary>Indicates the beginning of a timed section.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Start
          = Create(Module.Performance, 2);

      /// <summary>Shows the name and the version of an application.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode AppName
          = Create(Module.Performance, 3);

      /// <summary>Shows the version of an application.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode AppVersion
          = Create(Module.Performance, 4);

      /// <summary>Shows the guid of an application.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode AppId
          = Create(Module.Performance, 5);

      /// <summary>Shows the name of the executable file if text is available.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ExeFile
          = Create(Module.Performance, 6);

      /// <summary>Shows the version of the executable if text is available.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ExeFileVersion
          = Create(Module.Performance, 7);

      /// <summary>Identifies the start time of a process.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ProcessStart
          = Create(Module.Performance, 8);

      /// <summary>The process's guid (TraceEvent with a Guid value), next to ProcessStart.</summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ProcessStartGuid
          = Create(Module.Performance, 9);
      #endregion Performance
    } // OpCode.General
    #region ProStat

    /// <summary>Container class for program statistic operation codes.</summary>
    [OPCodeParent("General//ProStat", 0x04001000)]
    public sealed class ProgStatistic
        : IOPCodeDefinition
    {
      private const OPDomain DOMAIN = OPDomain.General;
      private const OPCode.InternalValues APPLICATION = OPCode.InternalValues.None;
      /// <summary>
      /// ProStat is 1, and Create passes the literal 1 as the component.
      /// </summary>
      private const OPCode.ProgStatistic.Component COMPONENT = Component.ProStat;

      private enum Component
      {
        None = 0,
        ProStat = 1,
      } // OpCode.ProgStatistic.Component

      /// <summary>
      /// The member values are written into codes. Exception uses Module.Error with code 6.
      /// </summary>
      private enum Module
      {
        None = 0,
        UserInteraction = 1,
        Performance = 2,
        Error = 3
      } // OpCode.ProgStatistic.Module

      private ProgStatistic()
      {
        // does not need to be instantiated.
      } // OpCode.ProgStatistic.ctor

      /// <summary>
      /// The component is fixed at 1 to match Component.ProStat. Only the module and code vary
      /// between the codes of this container.
      /// </summary>
      private static OPCode Create(Module module, int code)
      {
        return new OPCode(
            OPDomain.General,
            0,
            1,
            (int)module,
            code,
            OPCodeTags.None,
            true);
      } // OpCode.ProgStatistic.Create
      #region UserInteraction

      /// <summary>
      ///   This trace signals different user interactions. One of our parameters is 
      ///   the <see cref="OPCode"/> which is tagged by this trace to indicate what kind of action was handled.
      /// </summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode UiAction
          = Create(Module.UserInteraction, 1);
      #endregion UserInteraction
      #region Performance

      /// <summary>
      ///   Value of parameter 0 should always be a numerical value between 1 and 9999 and shall never be set to zero. If this value
      ///   would be zero by accident, it's indentification value will be set to 9998 so that it will be in the range of error #1.
      /// </summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ScenarioIK1
          = OPCode.ProgStatistic.Create(Module.Performance, 1);

      /// <summary>
      ///   Value of parameter 0 should always be a numerical value between 1 and 9999 and shall never be set to zero. If this value
      ///   would be zero by accident, it's indentification value will be set to 9998 so that it will be in the range of error #1.
      /// </summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ScenarioIK2
          = OPCode.ProgStatistic.Create(Module.Performance, 2);

      /// <summary>
      ///   Value of parameter 0 should always be a numerical value between 1 and 9999 and shall never be set to zero. If this value
      ///   would be zero by accident, it's indentification value will be set to 9998 so that it will be in the range of error #1.
      /// </summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ScenarioIK3
          = OPCode.ProgStatistic.Create(Module.Performance, 3);

      /// <summary>
      ///   Value of parameter 0 should always be a numerical value between 1 and 9999 and shall never be set to zero. If this value
      ///   would be zero by accident, it's indentification value will be set to 9998 so that it will be in the range of error #1.
      /// </summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode ScenarioIK4
          = OPCode.ProgStatistic.Create(Module.Performance, 4);

      [SuppressProtectedOPDomainException]
      public static readonly OPCode ScenarioIK5
          = OPCode.ProgStatistic.Create(Module.Performance, 5);
      #endregion Performance
      #region Error

      /// <summary>
      ///   This trace signals that an unhandled exception was detected at the end of/outside our main function. One param of 
      ///   this trace has to be the exception class type, so that we are able to distinguish between these errors.
      /// </summary>
      [SuppressProtectedOPDomainException]
      public static readonly OPCode Exception
          = OPCode.ProgStatistic.Create(Module.Error, 6);
      #endregion Error
    } // OpCode.ProgStatistic
    #endregion ProStat
    #endregion nested classes
  } // OpCode
} // Torderel.Framework.Diagnostics.RealTimeTracing
