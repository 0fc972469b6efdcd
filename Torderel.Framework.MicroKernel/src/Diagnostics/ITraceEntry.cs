using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Represents a message entry that contains a trace message. Use this entry type to represent plain messages.
  /// </summary>
  public interface ITraceEntry
  {
    #region Process Info

    /// <summary>
    /// Gets or sets the current activity id.
    /// </summary>    
    Guid ActivityId { get; set; }


    /// <summary>
    /// Gets or sets the friendly name of the current application domain.
    /// </summary>   
    string AppDomainName { get; set; }


    /// <summary>
    /// Gets or sets the name of the machine.
    /// </summary>
    string MachineName { get; set; }


    /// <summary>
    /// Gets or sets the managed thread id.
    /// </summary>
    string ThreadId { get; set; }


    /// <summary>
    /// Gets or sets the name of the thread.
    /// </summary>
    /// <value>The name of the thread.</value>
    /// <remarks>On .NET 1.1, this property is not used because the name is not present in the <see cref="Thread"/>.</remarks>
    string ThreadName { get; set; }


    /// <summary>
    /// Gets or sets the Win32 process id for the entry.
    /// </summary>
    string ProcessId { get; set; }


    /// <summary>
    /// Gets or sets the name of the windows process.
    /// </summary>
    string ProcessName { get; set; }
    #endregion

    #region General Info

    /// <summary>
    /// Gets or sets the timestamp for the entry.
    /// </summary>
    /// <value>The timestamp.</value>
    DateTime Timestamp { get; set; }


    /// <summary>
    /// Gets the time elapsed since process start.
    /// </summary>
    /// <value>The time elapsed.</value>
    TimeSpan TimeElapsed { get; }


    /// <summary>
    /// Gets or sets the OS version.
    /// </summary>
    OperatingSystem OperatingSystem { get; set; }


    /// <summary>
    /// Gets or sets the current culture of the process that the event was generating in.
    /// </summary>
    string Culture { get; set; }


    /// <summary>
    /// Gets or sets the .Net Framework version.
    /// </summary>
    /// <value>The .net version.</value>
    /// <remarks>On .NET 1.1, this property is not used because the value is not present in the <see cref="Environment"/>.</remarks>
    [Obsolete("Use DotNetVersionString instead.")]
    Version DotNetVersion { get; set; }


    /// <summary>
    /// Gets the .NET version as string.
    /// </summary>
    /// <value>The .NET version string.</value>
    string DotNetVersionString { get; }


    /// <summary>
    /// Gets the .NET Framework Library version the DLL was built as a string.
    /// </summary>
    /// <remarks>
    /// This is a hard-coded constant
    ///  and it must be updated before the SOLVERIA makes an official release.
    /// </remarks>
    /// <value>The SOLVERIA version.</value>
    string SolveriaVersion { get; }


    /// <summary>
    /// Gets or sets the class name that the trace call is origining at
    /// </summary>
    /// <value>The name of the class.</value>
    [CanBeNull]
    string ClassName { get; set; }


    /// <summary>
    /// Gets or sets the name of the method the trace call is origining from.
    /// </summary>
    /// <value>The name of the method that the trace call originates from.</value>
    [CanBeNull]
    string MethodName { get; set; }


    /// <summary>
    /// Gets or sets the method signature of the method the message originates from.
    /// </summary>
    /// <value>The Method signature.</value>
    [CanBeNull]
    string MethodSignature { get; set; }


    /// <summary>
    /// Gets or sets the call stack of the trace call.
    /// </summary>
    /// <value>The call stack.</value>
    [NotNull]
    StackTrace Callstack { get; set; }


    /// <summary>
    /// Gets the callstack formatted as string.
    /// </summary>
    /// <value>The call stack as string.</value>
    [NotNull]
    string CallStackAsString { get; }


    /// <summary>
    /// Gets or sets the list of category names that message belongs to.
    /// </summary>    
    ICollection<string> CategoryRefs { get; set; }


    /// <summary>
    /// Gets or sets the event id for the log entry.
    /// </summary>
    /// <value>The event id.</value>
    int EventId { get; set; }


    /// <summary>
    /// Gets or sets a step-count value that can be used to correctly interpret custom events as fatal/error/..
    /// </summary>   
    int CustomLevel { get; set; }


    /// <summary>
    /// Gets or sets the additional information to associate with this log entry.
    /// </summary>
    /// <example>
    /// <code>
    /// <![CDATA[
    /// myEntry.AdditionalInfos = new Dictionary<string, object>
    /// {
    ///   {"myKey1", myObject}
    /// };
    /// ]]>
    /// </code>
    /// </example>
    IDictionary<string, object> AdditionalInfos { get; set; }


    /// <summary>
    /// Gets the trace level for this log entry.
    /// </summary>
    /// <value>The trace level.</value>
    Level TraceLevel { get; set; }


    /// <summary>
    /// Gets the SOLVERIA log level (category) for this log entry.
    /// </summary>
    /// <value>Log level.</value>
    TraceEventType EventType { get; set; }


    /// <summary>
    /// Gets the corresponding system <see cref="System.Diagnostics.TraceEventType"/>
    /// </summary>
    /// <returns>The translated <see cref="System.Diagnostics.TraceEventType"/>.</returns>
    System.Diagnostics.TraceEventType SystemTraceEventType { get; }

    #endregion

    #region Message

    /// <summary>
    /// Gets or sets the message to be logged.
    /// </summary>
    /// <value>The message or message object.</value>
    /// <remarks>At other methods this property is used by listeners to build their output
    /// messages. If you set this property to non-string it may break formatting.</remarks>
    [CanBeNull]
    object Message { get; set; }


    /// <summary>
    /// Gets or sets the message.
    /// </summary>
    /// <value>The message.</value>
    [CanBeNull]
    string MessageString { get; set; }


    /// <summary>
    /// Gets or sets the additional message.
    /// </summary>
    /// <value>The additional message.</value>
    [CanBeNull]
    object AdditionalMessage { get; set; }


    /// <summary>
    /// Gets or sets the additional message string.
    /// </summary>
    /// <value>The additional message string.</value>
    [CanBeNull]
    string AdditionalMessageString { get; set; }
    #endregion


    /// <summary>
    /// Gets the parameters.
    /// </summary>
    [CanBeNull]
    object[] GetParameters();


    /// <summary>
    /// Sets the parameters which may be null.
    /// </summary>
    /// <param name="messageParameters">The message parameters.</param>
    void SetParameters(params object[] messageParameters);


    #region Object
    /// <summary>
    /// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
    /// </returns>
    string ToString();
    #endregion
  }
}
