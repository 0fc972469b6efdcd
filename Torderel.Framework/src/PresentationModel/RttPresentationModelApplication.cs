using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.PresentationModel.ObjectExplorer;

namespace Torderel.Framework.PresentationModel
{
  /// <summary>
  /// Base class of all components of the presentation model application framework.
  /// It is prohibited to derive Real Time Tracing classes directly from this class. 
  /// Instead, derive from the derived component classes such as <seealso cref="RttShellComponent"/>. 
  /// </summary>
  /// <threadsafety static="true" instance="true"/>
  public abstract class RttPresentationModelApplication : FrameworkTraceGroups
  {
    /// <summary>
    /// Identifies the presentation model framework.
    /// Note that this is different to the framework tracing group. The value specified
    /// by this constant is unique across the Real Time Tracing framework components to uniquely
    /// identify traced application points. Hence it is prohibited to use this same number
    /// for application specific and third party Real Time Tracing OpCodes.
    /// </summary>
    protected const Application APPLICATION = Application.PresentationModelApplication;

    /// <summary>
    /// Specifies the components which belong to the <seealso cref="RttPresentationModelApplication"/>.
    /// </summary>
    protected enum Component
    {
      /// <summary>
      /// Specifies that the Real Time Tracing OpCode relates to the shell module.
      /// </summary>
      /// <seealso cref="RttShellComponent"/>
      Shell = 1,
    }
  }

  /// <summary>
  /// Base class of all modules of the <seealso cref="RttPresentationModelApplication"/>.
  /// It is prohibited to derive Real Time Tracing classes directly from this class. 
  /// Instead, derive from the derived module classes such as <seealso cref="RttShellComponent.RttShellPlugInModule"/>.
  /// </summary>
  /// <threadsafety static="true" instance="true"/>
  public abstract class RttShellComponent : RttPresentationModelApplication
  {
    /// <summary>
    /// Specifies the module to which the Real Time Tracing OpCode belongs.
    /// </summary>
    private const Component COMPONENT = Component.Shell;

    /// <summary>
    /// Specifies the modules which belong to the <seealso cref="RttShellComponent">Shell Component</seealso>.
    /// </summary>
    protected enum Module
    {
      /// <summary>
      /// Specifies that the Real Time Tracing OpCode relates to the SDI workspace.
      /// </summary>
      SdiWorkspace = 1,

      /// <summary>
      /// Specifies that the Real Time Tracing OpCode relates to the plug-in module.
      /// </summary>
      ShellPlugIn = 2,
    }

    /// <summary>
    /// Specifies that the Real Time Tracing OpCode relates to the plug-in module.
    /// </summary>
    /// <seealso cref="RttShellComponent"/>
    public sealed class RttShellPlugInModule : RttShellComponent
    {
      /// <summary>
      /// Specifies that the Real Time Tracing OpCode relates to the <seealso cref="ShellPlugIn"/> module.
      /// </summary>
      private const Module MODULE = Module.ShellPlugIn;

      /// <summary>
      /// Creates an opcode.
      /// </summary>
      /// <remarks>
      /// This is a helper method, allowing us to keep the actual invocations fairly brief.
      /// </remarks>
      private static OPCode Create(int code)
      {
        // The opcode combines domain, application, component, module and code, so codes only need
        // to be unique within this module.
        return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
      }

      /// <summary>
      /// Occurs after a registered smart part strategy has been completely performed on a new smart part.
      /// <para>
      /// Acts as operation start (E_OP_START event).
      /// </para>
      /// </summary>
      /// <remarks>
      /// Method informations (may be written in the extra information of E_OP_START event):
      /// <para>Single argument of Command{void} (Specified as action in RegisterSmartPartStrategy method)</para>
      /// <para>&lt;void&gt;</para>
      /// </remarks>
      public static readonly OPCode LoadSmartPartStrategy = Create(1);
    }

    /// <summary>
    /// Specifies that the Real Time Tracing OpCode relates to the SDI workspace module.
    /// </summary>
    /// <seealso cref="RttShellComponent"/>
    public sealed class RttSdiWorkspaceModule : RttShellComponent
    {
      /// <summary>
      /// Specifies that the Real Time Tracing OpCode relates to the <seealso cref="SdiWorkspace"/> module.
      /// </summary>
      private const Module MODULE = Module.SdiWorkspace;

      /// <summary>
      /// Creates an opcode.
      /// </summary>
      /// <remarks>
      /// This is a helper method, allowing us to keep the actual invocations fairly brief.
      /// </remarks>
      private static OPCode Create(int code)
      {
        // Same layout as the plug-in module; code 1 here does not clash with code 1 there because
        // MODULE differs.
        return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
      }

      /// <summary>
      /// Occurs when a dialog is opened.
      /// <para>
      /// Acts as operation start (E_OP_START event).
      /// </para>
      /// </summary>
      /// <remarks>
      /// Method informations (may be written in the extra information of E_OP_START event):
      /// <para>Smart part dialog type (Specified as dialogType of &lt;see cref="M:SdiWorkspace.ShowDialog" /&gt; method)</para>
      /// </remarks>
      public static readonly OPCode ShowDialog = Create(1);

      /// <summary>
      /// Occurs when the show method is beeing called.
      /// <para>
      /// Acts as operation start (E_OP_START event).
      /// </para>
      /// </summary>
      /// <remarks>
      /// Method informations (may be written in the extra information of E_OP_START event):
      /// <para>Smart part type (Specified as smartPart of &lt;see cref="M:SdiWorkspace.Show" /&gt; method)</para>
      /// </remarks>
      public static readonly OPCode Show = Create(2);
    }
  }
}
