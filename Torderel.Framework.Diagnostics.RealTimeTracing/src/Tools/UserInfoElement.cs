using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Defines a class which holds additional information per Trace participant(User)
    /// </summary>
    internal sealed class UserInfoElement : IUserInfo
    {
        private readonly ITraceElement item;

        private readonly long referenceTicks;

        /// <summary>
        /// If provided <paramref name="info" /> is not equal to OPCodeInternal.AddUser an <exception cref="System.InvalidOperationException" /> is raised. 
        /// Otherwise it is used to create an instance of this type.
        /// </summary>
        /// <param name="info">The ITransferTraceElement which holds the additional user information.</param>
        /// <param name="refTicks">A reference tick count.</param>
        internal UserInfoElement(ITraceElement info, long refTicks)
        {
            if(info.Operation != OPCode.InternalCodes.AddUser)
            {
                throw new InvalidOperationException("info is not AddUser");
            }
            item = info;
            CurrentEndTickCount = item.Value2Value3;
            referenceTicks = refTicks;
            StartTracePosition = 0;
            CurrentEndPosition = 0;
        }

        /// <summary>
        /// The merge copies the counters and bounds from toMergeWith but takes its identity
        /// (thread, process, name, user) from info.
        /// </summary>
        internal UserInfoElement(ITraceElement info, long refTicks, IUserInfo toMergeWith) : this(info, refTicks)
        {
            CurrentTraceCount = toMergeWith.CurrentTraceCount;
            StartTickCount = toMergeWith.StartTickCount;
            StartTracePosition = toMergeWith.StartTracePosition;
            CurrentEndTickCount = toMergeWith.CurrentEndTickCount;
            CurrentEndPosition = toMergeWith.CurrentEndPosition;
        }

        /// <summary>
        /// Just the reference to the UserInfoElement as ITraceElement
        /// </summary>
        /// <returns></returns>
        public ITraceElement ToTraceElement() => item;

        public int StartTracePosition { get; private set; }

        /// <summary>
        /// The runtime begining TickCount
        /// </summary>
        public long StartTickCount { get; private set; }

        /// <summary>
        /// The CLR Environment.CurrentManagedThreadId
        /// </summary>
        public int ManagedThreadId => item.Value0;

        /// <summary>
        /// The current Process.Id value. A copy of <see cref="TraceElement.Value1" />
        /// </summary>
        public int ProcessId => item.Value1;

        /// <summary>
        /// The string.Empty or an arbitrary information associated with the trace context.A copy of <see cref="TraceElement.Text" />
        /// </summary>
        public string? Name => item.Text;

        /// <summary>
        /// The TickCount(see StartTickCount) of the track <see cref="item"/> postponed by the AddScanCode last trace point.
        /// </summary>
        public long CurrentEndTickCount { get; private set; }

        /// <summary>
        /// The Position of the track <see cref="item"/> postponed by the AddScanCode last trace point.
        /// </summary>
        public int CurrentEndPosition { get; private set; }

        /// <summary>
        /// Provides the DateTime derived from the StartTickCount
        /// </summary>
        public DateTime StartTime => new DateTime(referenceTicks + StartTickCount);

        /// <summary>
        /// Provides the DateTime derived from the CurrentEndTickCount property
        /// </summary>
        public DateTime CurrentEndTime => new DateTime(referenceTicks + CurrentEndTickCount);

        /// <summary>
        /// The current count of track points for a participating User.
        /// </summary>
        /// <remarks>This value changes during lifetime</remarks>
        public int CurrentTraceCount { get; private set; }

        /// <summary>
        /// Execution thread identifier. For .NET the Environment.CurrentManagedThreadId is used. The type is Int32 (>0).
        /// In case of a cross process client call the client and server traces can be linked if the managed thread ids matches.
        /// </summary>
        public int UserId => item.UserId;

        /// <summary>
        /// To tell this instance about each track point which belongs to an User.
        /// </summary>
        /// <param name="element"></param>
        public void AccountFor(ITraceElement element)
        {
            if(element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if(element.UserId != item.UserId)
            {
                throw new InvalidOperationException("different UserId");
            }
            // Zero means "not yet set", so an element whose TickCount is really zero does not fix
            // the start, and the next element may set it.
            if(StartTickCount == 0)
            {
                StartTickCount = element.TickCount;
            }
            // The same applies to position zero: a first element at position 0 leaves the start
            // position open.
            if(StartTracePosition == 0)
            {
                StartTracePosition = element.Position;
            }
            CurrentTraceCount++;
            // The end only moves forward, so elements that arrive out of order never pull the end
            // back. The count still grows for every element.
            if(CurrentEndPosition < element.Position)
            {
                CurrentEndTickCount = element.TickCount;
                CurrentEndPosition = element.Position;
            }
        }

        /// <summary>
        /// To decrement the trace count for an element
        /// </summary>
        /// <param name="element">A filtered out element</param>
        public void UnAccountFor(ITraceElement element)
        {
            if(element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }
            if(element.UserId != item.UserId)
            {
                throw new InvalidOperationException("different UserId");
            }
            // There is no lower bound, so unaccounting more elements than were accounted makes the
            // count negative.
            CurrentTraceCount--;
        }

        /// <summary>
        /// Guaranteed by <see cref="item"/> and the implementation of <see cref="UserId"/>
        /// </summary>
        public int Key => item.UserId;
    }
}
