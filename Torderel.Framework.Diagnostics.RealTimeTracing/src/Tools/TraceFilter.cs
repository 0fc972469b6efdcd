using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// A filter definition for operation matching
    /// </summary>
    [Serializable]
    public sealed class TraceFilter : ISerializable,ICloneable
    {
        /// <summary>
        /// AddUser records from an allowed process add their thread to AllowedThreads, so later
        /// records of that thread pass.
        /// </summary>
        private static readonly OPCodeFilter addUser = new OPCodeFilter((uint)OPCode.InternalCodes.AddUser, OPCodeScope.Code);

        //Has to be initialized here because it is changed directly in TraceEngine.ContextBase.Trace
        internal readonly HashSet<int> AllowedThreads;

        /// <summary>
        /// A null white list means every operation is allowed. A null black list means none is
        /// blocked.
        /// </summary>
        public TraceFilter(OPCodeFilterCollection? black, OPCodeFilterCollection? white, HashSet<int>? processes, int minTracePosition = 0)
            : this(black, white, processes, null,minTracePosition)
        {
        }

        /// <summary>
        /// The empty filter (as Any); a stream reader fills its lists.
        /// </summary>
        public TraceFilter()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// The older form naming a capture source, which the filter itself does not use.
        /// </summary>
        public TraceFilter(OPCodeFilterCollection? black, OPCodeFilterCollection? white, HashSet<int>? processes, CameraType camera)
            : this(black, white, processes)
        {
        }

        private TraceFilter(OPCodeFilterCollection? black, OPCodeFilterCollection? white, HashSet<int>? procs, HashSet<int>? users, int minTracePosition)
        {
            Whitelist = white;
            Blacklist = black;
            AllowedProcesses = procs ?? new HashSet<int>();
            AllowedThreads = users ?? new HashSet<int>();
            MinTracePosition = minTracePosition;
        }

        /// <summary>
        /// A filter specifying an empty white list. Does not match anything.
        /// </summary>
        public static TraceFilter None => new TraceFilter(null, null, null){IsWhitelistActive = true};

        /// <summary>
        /// A filter specifying an empty black list
        /// </summary>
        public static TraceFilter Any => new TraceFilter(null, null, null);

        /// <summary>
        /// A filter which only allows the current process
        /// </summary>
        public static TraceFilter CurrentProcess => new TraceFilter(null, null, new HashSet<int> { System.Diagnostics.Process.GetCurrentProcess().Id });

        /// <summary>
        /// A filter for the current process which permits the internal, general and test domains from the current trace position on
        /// </summary>
        public static TraceFilter ForTests => new TraceFilter(
            null,
            new OPCodeFilterCollection
            {
                new OPCodeFilter(OPDomain.Internal),
                new OPCodeFilter(OPDomain.General),
                new OPCodeFilter(OPDomain.Test)
            },
            new HashSet<int> { System.Diagnostics.Process.GetCurrentProcess().Id },
            TraceEngine.MmrbTrace.TracePosition);

        /// <summary>
        /// Provides access to protected member Whitelist
        /// </summary>
        public OPCodeFilterCollection Whitelist { get; private set; }

        /// <summary>
        /// Determines whether this instance has a white list
        /// </summary>
        /// <value>if true has the filter an allowed operation code list
        /// <remarks>For the composited performance measures the white list does not work further on so the property will be set to <c>false</c></remarks>
        /// </value>
        public bool IsWhitelistActive
        {
            get => Whitelist != null;

            set
            {
                if(!value)
                {
                    Whitelist = null;
                    return;
                }
                if(Whitelist == null)
                {
                    Whitelist = new OPCodeFilterCollection();
                }
            }
        }

        /// <summary>
        /// Provides access to protected member Blacklist
        /// </summary>
        public OPCodeFilterCollection Blacklist { get; private set; }

        /// <summary>
        /// Determines whether this instance has a black list
        /// </summary>
        /// <value>if true has the filter an forbidden operation code list</value>
        public bool IsBlacklistActive
        {
            get => Blacklist != null;

            set
            {
                if(!value)
                {
                    Blacklist = null;
                    return;
                }
                if(Blacklist == null)
                {
                    Blacklist = new OPCodeFilterCollection();
                }
            }
        }

        /// <summary>
        /// Gets a list of process ids from which only the operation codes shall be in trace
        /// </summary>
        public HashSet<int> AllowedProcesses { get; private set; }


        /// <summary>
        /// Determines whether this instance has a list of process IDs
        /// </summary>
        /// <value>if true the filter has a list of process IDs for which the operation code
        /// shall be tested with <see cref="AllowedProcesses"/> prior to <see cref="AllowedThreads"/></value>
        public bool IsProcessListActive
        {
            // Setting this to true does nothing, while setting it to false clears both the
            // processes and the learned threads.
            get => AllowedProcesses.Count > 0;
            set
            {
                if (!value)
                {
                    AllowedProcesses.Clear();
                    AllowedThreads.Clear();
                }
            }
        }

        /// <summary>
        /// The minimal <c>TracePosition</c> filter value
        /// </summary>
        public int MinTracePosition { get; set; }

        /// <summary>
        /// Match the specified trace element.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the specified element can be traced; otherwise, <c>false</c>.
        /// </returns>
        /// <param name='element'>The <see cref="ITraceElement"/> to be filtered.</param>
        public bool Match(ITraceElement element)
        {
            if(element == null)
            {
                return false;
            }
            // This runs before the position check, so an AddUser record below MinTracePosition
            // still registers its thread.
            if(AllowedProcesses.Count > 0)
            {
                if(addUser.Match(element.OperationValue) && AllowedProcesses.Contains(element.Value1))
                {
                    if(!AllowedThreads.Contains(element.UserId))
                    {
                        AllowedThreads.Add(element.UserId);
                    }
                }
            }

            // The record must also lie at or after MinTracePosition.
            return element.Position >= MinTracePosition && Match(element.OperationValue, element.UserId);
        }

        /// <summary>
        /// Match the specified operation code and user.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the Operation belongs to the User; otherwise, <c>false</c>.
        /// </returns>
        /// <param name='operation'>The operation code to test.</param>
        /// <param name='user'>The user object.</param>
        public bool Match(uint operation, int user)
        {
            // A user of -1 skips the thread check. Otherwise, while a process list is set, only
            // learned threads pass. The black list wins over the white list.
            if(user != -1 && IsProcessListActive && !AllowedThreads.Contains(user))
            {
                return false;
            }
            if(IsBlacklistActive && Blacklist.Match(operation))
            {
                return false;
            }
            return !IsWhitelistActive || Whitelist.Match(operation);
        }

        /// <summary>
        /// The filter collections and id sets are copied, so changes to the clone do not affect
        /// this filter.
        /// </summary>
        public object Clone()
        {
            return new TraceFilter(
                IsBlacklistActive ? new OPCodeFilterCollection(Blacklist) : null,
                IsWhitelistActive ? new OPCodeFilterCollection(Whitelist) : null,
                new HashSet<int>(AllowedProcesses),
                new HashSet<int>(AllowedThreads),
                MinTracePosition
                );
        }

        //required for serialization tests
        internal TraceFilter(SerializationInfo info, StreamingContext context)
        {
            Whitelist = (OPCodeFilterCollection)info.GetValue("whitelist", typeof(OPCodeFilterCollection));
            Blacklist = (OPCodeFilterCollection)info.GetValue("blacklist", typeof(OPCodeFilterCollection));
            AllowedProcesses = new HashSet<int>();
            AllowedThreads = new HashSet<int>();
            MinTracePosition = 0;
        }

        #region ISerializable interface

        /// <summary>
        /// Provides the serialization interface required by IFormatter
        /// </summary>
        /// <param name="info">The SerializationInfo to be used to save this instance.</param>
        /// <param name="context">The StreamingContext to be used to save this instance.</param>
        /// <exception cref="ArgumentNullException">if <paramref name="info"/> is <c>null</c>.</exception>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if(info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }
            info.AddValue("whitelist", Whitelist);
            info.AddValue("blacklist", Blacklist);
        }

        #endregion ISerializable interface
    }
}
