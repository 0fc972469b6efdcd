using System;
using System.Globalization;
using System.Reflection;

using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// These extensions accept a null self or a self without a trace object. Reads then return
    /// None, General.Object or -1 instead of throwing.
    /// </summary>
    public static class Traceable
    {
        public static ObjectId GetObjectId(this ITraceable self)
        {
            return (self != null ? self.TraceObject != null ? self.TraceObject.ObjectId : ObjectId.None : ObjectId.None);
        }

        public static ObjectId GetParentObjectId(this ITraceable self)
        {
            return (self != null ? self.TraceObject != null ? self.TraceObject.ParentId : ObjectId.None : ObjectId.None);
        }

        public static ITraceState GetTraceState(this ITraceable self)
        {
            return (self != null ? self.TraceObject != null ? self.TraceObject.State : TraceState.None : TraceState.None);
        }

        public static long GetLifetime(this ITraceable self)
        {
            // -1 means there is no trace object. A trace object that is not yet opened gives 0.
            return (self != null ? self.TraceObject != null ? self.TraceObject.Lifetime : -1 : -1);
        }

        public static OPCode GetOPCode(this ITraceable self)
        {
            return (self != null ? self.TraceObject != null ? self.TraceObject.OPCode : OPCode.General.Object : OPCode.General.Object);
        }

        public static void Open(this ITraceable self)
        {
            if (self == null || self.TraceObject == null)
                return;

            self.TraceObject.Open();
        }

        public static void Close(this ITraceable self)
        {
            if (self == null || self.TraceObject == null)
                return;

            self.TraceObject.Close();
        }

        public static void Trace(this ITraceable self, ObjectId parentId, uint stateBits, string traceText, params int[] values)
        {
            // Without a trace object the text is still written as a standalone event with no
            // object id, and stateBits are dropped.
            if (self == null || self.TraceObject == null)
            {
                RealTimeTracing.TraceEvent.Trace(OPCode.General.Object, ObjectId.None, parentId, traceText, values);
                return;
            }

            self.TraceObject.Trace(parentId, stateBits, traceText, values);
        }

        public static void Trace(this ITraceable self, uint stateBits, string traceText, params int[] values)
        {
            if (self == null || self.TraceObject == null)
            {
                RealTimeTracing.TraceEvent.Trace(OPCode.General.Object, ObjectId.None, traceText, values);
                return;
            }

            self.TraceObject.Trace(stateBits, traceText, values);
        }

        [Obsolete("Do NOT use Traceable.Trace(OPCode, string, params int[]). Use Traceable.TraceEvent(OPCode, string, params int[]) instead")]
        public static void Trace(this ITraceable self, OPCode opCode, string traceText, params int[] values)
        {
            // Same as TraceEvent: this writes a standalone event tagged with this object's id, not
            // a record of its trace object.
            RealTimeTracing.TraceEvent.Trace(opCode, self.GetObjectId(), traceText, values);
        }

        public static void Trace(this ITraceable self, string traceText, params int[] values)
        {
            if (self == null || self.TraceObject == null)
            {
                RealTimeTracing.TraceEvent.Trace(OPCode.General.Object, ObjectId.None, traceText, values);
                return;
            }

            self.TraceObject.Trace(traceText, values);
        }

        public static Exception Error(this ITraceable self, Exception toThrow)
        {
            // The exception is returned so callers can write throw self.Error(ex). A null argument
            // is replaced by an ArgumentNullException.
            var supplied = (toThrow ?? new ArgumentNullException("toThrow"));

            if (self == null)
                return supplied;

            var obj = self.TraceObject;
            if (obj == null)
                return supplied;

            // The error bit stays set even when the following Trace is dropped because the object
            // is not open.
            obj.SetError();

            // Formatted with the invariant culture as "TypeName : Message".
            var traceMsg = string.Format(CultureInfo.InvariantCulture, "{0} : {1}", supplied.GetType().Name, supplied.Message);
            obj.Trace(traceMsg);

            return supplied;
        }

        public static void Error(this ITraceable self, string toTrace)
        {
            if (self == null)
                return;

            var obj = self.TraceObject;
            if (obj == null)
                return;

            obj.SetError();
            obj.Trace(toTrace);
        }

        public static void TraceEvent(this ITraceable self, OPCode opCode, string traceText, params int[] values)
        {
            RealTimeTracing.TraceEvent.Trace(opCode, self.GetObjectId(), traceText, values);
        }

        public static TraceScope TraceScope(this ITraceable self, OPCode opCode, string traceText, params int[] values)
        {
            // With no trace object the scope gets ObjectId.None as its parent.
            return new TraceScope(opCode, self.GetObjectId(), traceText, values);
        }

        public static SimpleTraceScope SimpleScope(this ITraceable self, OPCode opCode)
        {
            return new SimpleTraceScope(opCode, self.GetObjectId(), null);
        }

        public static SimpleTraceScope SimpleScope(this ITraceable self, OPCode opCode, string traceText)
        {
            return new SimpleTraceScope(opCode, self.GetObjectId(), traceText);
        }

        public static TraceObject CreateChild(this ITraceable self, OPCode opCode, string traceText, params int[] values)
        {
            // The child takes this object's id as its parent and is not opened.
            return new TraceObject(opCode, self.GetObjectId(), traceText);
        }

        #region Loose

        /// <summary>
        /// Lookup order is ITraceable, then TraceObject, then a public parameterless instance
        /// method of the same name called by reflection. Any exception, including a failed cast of
        /// its result, yields the default.
        /// </summary>
        [Obsolete("Consider creating your own extenstion methods that are more specific.")]
        public static ObjectId GetObjectId(this object self)
        {
            var t = self as ITraceable;
            if (t != null)
                return t.GetObjectId();

            var o = self as TraceObject;
            if (o != null)
                return o.ObjectId;

            try
            {
                var m = self.GetMethod("GetObjectId");
                if (m != null)
                    return (ObjectId)m.Invoke(self, null);
            }
            catch
            {
            }

            return ObjectId.None;
        }

        [Obsolete("Consider creating your own extenstion methods that are more specific.")]
        public static ObjectId GetParentObjectId(this object self)
        {
            var t = self as ITraceable;
            if (t != null)
                return t.GetParentObjectId();

            var o = self as TraceObject;
            if (o != null)
                return o.ParentId;

            try
            {
                var m = self.GetMethod("GetParentObjectId");
                if (m != null)
                    return (ObjectId)m.Invoke(self, null);
            }
            catch
            {
            }

            return ObjectId.None;
        }

        [Obsolete("Consider creating your own extenstion methods that are more specific.")]
        public static ITraceState GetTraceState(this object self)
        {
            var t = self as ITraceable;
            if (t != null)
                return t.GetTraceState();

            var o = self as TraceObject;
            if (o != null)
                return o.State;

            try
            {
                var m = self.GetMethod("GetTraceState");
                if (m != null)
                    return (ITraceState)m.Invoke(self, null);
            }
            catch
            {
            }

            return TraceState.None;
        }

        [Obsolete("Consider creating your own extenstion methods that are more specific.")]
        public static long GetLifetime(this object self)
        {
            var t = self as ITraceable;
            if (t != null)
                return t.GetLifetime();

            var o = self as TraceObject;
            if (o != null)
                return o.Lifetime;

            try
            {
                var m = self.GetMethod("GetLifetime");
                if (m != null)
                    return (long)m.Invoke(self, null);
            }
            catch
            {
            }

            return -1;
        }

        [Obsolete("Consider creating your own extenstion methods that are more specific.")]
        public static OPCode GetOPCode(this object self)
        {
            var t = self as ITraceable;
            if (t != null)
                return t.GetOPCode();

            var o = self as TraceObject;
            if (o != null)
                return o.OPCode;

            try
            {
                var m = self.GetMethod("GetOPCode");
                if (m != null)
                    return (OPCode)m.Invoke(self, null);
            }
            catch
            {
            }

            return OPCode.General.Object;
        }

        static MethodInfo GetMethod(this object target, string method)
        {
            // Only a public instance method taking no parameters matches. A null target gives
            // null.
            return target == null ? null : target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
        }

        // For a generic reference we have to do a lookup in the object registry...

        public static ITraceable AsTraceable<T>(this T target) where T : class
        {
            if (target == null)
                return null;

            var traceable = target as ITraceable;
            if (traceable != null)
                return traceable;

            // Objects that are not ITraceable are resolved through ObjectRegistry.
            return ObjectRegistry.GetReference(target);
        }

        public static int RegisterCount<T>(this T target) where T : class
        {
            // Unlike the read extensions, the registry calls throw on a null target.
            if (target == null)
                throw new ArgumentNullException("target");

            return ObjectRegistry.GetReferenceCount(target);
        }

        public static void Unregister<T>(this T target) where T : class
        {
            if (target == null)
                throw new ArgumentNullException("target");

            ObjectRegistry.ReleaseReference(target);
        }

        public static IDisposable RegisterWith<T>(this T target, Func<TraceObject> factory) where T : class
        {
            if (target == null)
                throw new ArgumentNullException("target");

            var traceable = target as ITraceable;
            // An ITraceable is handed to FromTraceable, and the factory is not used.
            if (traceable != null)
                return ObjectRegistry.FromTraceable(traceable);

            if (factory == null && traceable == null)
                throw new ArgumentNullException("factory");

            // For any other target the factory is required and passed to the registry along with
            // the target.
            return ObjectRegistry.UseOrCreateReference(target, factory);
        }

        #endregion // Loose
    }
}
