using System;
using System.Threading;

using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Zero is None and is not valid. New draws from one process-wide counter with an atomic
    /// increment, so ids start at 1 and stay unique until the counter wraps past int.MaxValue.
    /// </summary>
    public struct ObjectId
        : IEquatable<ObjectId>
    {
        readonly int val;
        public static readonly ObjectId None;
        static volatile int previousId;

        internal ObjectId(int id)
        {
            this.val = id;
        }

        public bool IsValid { get { return val != 0; } }

        /// <summary>
        /// This conversion is implicit, so an ObjectId can be passed wherever an int is expected.
        /// </summary>
        public static implicit operator int(ObjectId from)
        {
            return from.ToInt32();
        }

        public int ToInt32()
        {
            return val;
        }

        public static ObjectId FromInt32(int value)
        {
            return new ObjectId(value);
        }

        public override bool Equals(object obj)
        {
            return obj is ObjectId && Equals((ObjectId)obj);
        }

        public bool Equals(ObjectId other)
        {
            return val == other.ToInt32();
        }

        public override int GetHashCode()
        {
            return val.GetHashCode();
        }

        public static bool operator ==(ObjectId self, ObjectId other)
        {
            return self.Equals(other);
        }

        public static bool operator !=(ObjectId self, ObjectId other)
        {
            return !self.Equals(other);
        }

        public static ObjectId New()
        {
            return new ObjectId(Interlocked.Increment(ref previousId));
        }
    }
}
