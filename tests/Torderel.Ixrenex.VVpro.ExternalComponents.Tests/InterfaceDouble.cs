/*
 * Builds a transparent proxy for interface T from a map of member names to functions, using
 * RealProxy, so that every call on the proxy arrives in Invoke as a method-call message. Invoke
 * answers a mapped name with the function's result computed from the call's arguments. It handles
 * Equals, GetHashCode and ToString itself and accepts event subscriptions silently. Any other
 * member throws NotSupportedException, so a test fails loudly when the code under test touches a
 * member the test did not set up.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// A test double for a service interface of another part of the suite (the Torderel manager, the
    /// data path manager...): the named members answer with the given values or functions, every
    /// other member throws NotSupportedException.
    /// </summary>
    internal sealed class InterfaceDouble<T> : RealProxy where T : class
    {
        private readonly IDictionary<string, Func<object[], object>> members;

        private InterfaceDouble(IDictionary<string, Func<object[], object>> members)
            : base(typeof(T))
        {
            this.members = members;
        }

        public static T Create(IDictionary<string, Func<object[], object>> members)
        {
            return (T)new InterfaceDouble<T>(members).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // Property getters are looked up by property name, so get_ProgPath is found under
            // ProgPath. Setters keep their set_ prefix and would need an entry of that name.
            string name = call.MethodName.StartsWith("get_", StringComparison.Ordinal) ? call.MethodName.Substring(4) : call.MethodName;
            Func<object[], object> member;
            if (this.members.TryGetValue(name, out member))
            {
                // The function receives the raw argument array; GetComponent's double, for
                // example, reads a[0] as the requested id. Its value becomes the member's return
                // value and must fit the member's return type.
                return new ReturnMessage(member(call.Args), null, 0, call.LogicalCallContext, call);
            }

            switch (call.MethodName)
            {
                case "Equals":
                    // Equality is reference identity with the proxy, so the double equals only
                    // itself.
                    return new ReturnMessage(ReferenceEquals(this.GetTransparentProxy(), call.Args[0]), null, 0, call.LogicalCallContext, call);
                case "GetHashCode":
                    return new ReturnMessage(RuntimeHelpers.GetHashCode(this), null, 0, call.LogicalCallContext, call);
                case "ToString":
                    return new ReturnMessage(typeof(T).Name + " test double", null, 0, call.LogicalCallContext, call);
            }

            // Event add and remove calls succeed without storing the handlers, so events on the
            // double never fire.
            if (call.MethodName.StartsWith("add_", StringComparison.Ordinal) || call.MethodName.StartsWith("remove_", StringComparison.Ordinal))
            {
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }

            // Putting the exception in the ReturnMessage makes the proxy throw it at the caller.
            return new ReturnMessage(new NotSupportedException(typeof(T).Name + "." + call.MethodName + " is not part of this test."), call);
        }
    }
}
