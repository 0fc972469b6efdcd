using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Represents the state of a trace event. A state value is a bit mask made up of status information and user information bits.
    /// </summary>
    public interface ITraceState : IEquatable<ITraceState>
    {
        // VALUE

        /// <summary>
        /// Gets the bit mask (value) representation of the state data.
        /// </summary>
        UInt32 ToUInt32();

        // INTERPRETATION

        /// <summary>
        /// Gets a Boolean value indicating whether the state belongs to a scope begin event.
        /// </summary>
        Boolean IsScopeBegin { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state belongs to an aggregate scope event.
        /// </summary>
        Boolean IsScopeExtra { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state belongs to a scope end event.
        /// </summary>
        Boolean IsScopeEnd { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state belongs to an object end event.
        /// </summary>
        Boolean IsDone { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state belongs to an erroneous event.
        /// </summary>
        Boolean IsError { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state contains information calculated by the Trace Reader.
        /// This information is typically calculated for events in real-time views (Horizont, Performance Analyzer) and
        /// does not represent the original state of the event in the trace buffer.
        /// </summary>
        Boolean IsSynthetic { get; }

        /// <summary>
        /// Gets a Boolean value indicating if the parent object identifier (Parent ID) of the event is valid.
        /// Trace output statements control this information.
        /// </summary>
        Boolean Value3IsParent { get; }

        /// <summary>
        /// Gets a Boolean value for the ValuesAreGuid flag of the state. The four Int32 values that
        /// ITraceElement exposes as Value0 to Value3 hold 16 bytes together, exactly the size of a
        /// Guid.
        /// </summary>
        Boolean ValuesAreGuid { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents a scope opening, a scope closing or an aggregate scope.
        /// </summary>
        Boolean IsScope { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents an event without scope.
        /// </summary>
        Boolean IsEvent { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents a simple statement not bound to an object.
        /// </summary>
        Boolean IsSimple { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents an object creation, an object deletion or an object access.
        /// </summary>
        Boolean IsObject { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state marks a message with a hidden OPCode.
        /// </summary>
        Boolean IsHidden { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents an initialized process.
        /// </summary>
        Boolean IsInitialized { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents a closed process.
        /// </summary>
        Boolean IsClosed { get; }

        /// <summary>
        /// Gets a Boolean value indicating whether the state represents an open process.
        /// </summary>
        Boolean IsOpen { get; }

        // USER INFORMATION

        /// <summary>
        /// Determines whether user bit is set in the state.
        /// </summary>
        /// <param name="bit">The user bit to test.</param>
        /// <returns>True if the bit is set, false if the bit is cleared.</returns>
        Boolean IsBitOn(Int32 bit);
    }
}
