using Torderel.Framework.Diagnostics;
using Torderel.Framework.StateModel;

namespace Torderel.Framework.ServiceBus
{
    public static class StateExtension
    {
        /// <summary>
        ///     Gets the value.
        /// </summary>
        /// <typeparam name="T">Silverlight 4 is not able to marshal generic objects.
        /// This is the reason why GetValue is an extension method now</typeparam>
        /// <param name="state"></param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public static T GetValue<T>(this State state, string key)
        {
            // A missing key behaves however the State indexer behaves; a wrong type throws
            // InvalidCastException on the cast.
            Guard.ArgumentNotNull(state, "state");
            return (T)state[key];
        }
    }
}
