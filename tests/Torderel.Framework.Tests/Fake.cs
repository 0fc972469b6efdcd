/*
 * Builds an implementation of an interface at run time on a remoting RealProxy, and every
 * interface call goes to a single delegate. That delegate receives the called method and its
 * arguments. Calls declared on object never reach the delegate. The proxy answers them itself with
 * reference identity, so a fake can be compared or used as a dictionary key.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Torderel.Framework.Tests
{
    /// <summary>
    /// Test double for large framework interfaces whose implementations live in other parts:
    /// every call goes to the given handler (method name, arguments) and its result is returned.
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        private readonly Func<MethodInfo, object[], object> handler;

        private Fake(Func<MethodInfo, object[], object> handler)
            : base(typeof(T))
        {
            this.handler = handler;
        }

        public static T Create(Func<MethodInfo, object[], object> handler)
        {
            // Callers only ever get the transparent proxy cast to T; the RealProxy itself stays
            // inside.
            return (T)new Fake<T>(handler).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object result;
            if (method.DeclaringType == typeof(object))
            {
                // identity semantics, as a plain object has them
                object proxy = GetTransparentProxy();
                switch (method.Name)
                {
                    case "Equals":
                        // Equal only to the same transparent proxy, never to another fake of the
                        // same interface.
                        result = ReferenceEquals(proxy, call.Args[0]);
                        break;
                    case "GetHashCode":
                        // Hashes this proxy object, which lives as long as the fake, so equal
                        // fakes always hash alike.
                        result = RuntimeHelpers.GetHashCode(this);
                        break;
                    case "GetType":
                        result = typeof(T);
                        break;
                    default:
                        result = "Fake<" + typeof(T).Name + ">";
                        break;
                }
            }
            else
            {
                result = handler(method, call.Args);
            }
            // A handler may return null for any method; for a value-type return the default value
            // is substituted, so a bool method yields false rather than null.
            if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
            {
                result = Activator.CreateInstance(method.ReturnType);
            }
            // Only the return value goes back to the caller; no out arguments are passed.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
