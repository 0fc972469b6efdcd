using System;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Class used to introduce Schrödinger's cat.
    /// </summary>
    /// <remarks>
    /// Schrödinger's cat is the expression of an unintuitive logical consequence of a thought experiment
    /// involving a cat, a source of poison, and a quantum event. 
    /// According to one interpretation of quantum mechanics, the cat is both dead and alive until the box is opened.
    /// </remarks>
    /// <seealso href="http://en.wikipedia.org/wiki/Schr%C3%B6dinger%27s_cat"/>
    public static class SchroedingersCat
    {
        /// <summary>
        /// Returns true if the cat is alive.
        /// </summary>
        /// <returns>Always throws <see cref="InvalidInspectionException"/>.</returns>
        /// <exception cref="InvalidInspectionException">This will be always thrown.</exception>
        public static bool IsAlive()
        {
            // Always throws, so no call ever observes a result. InvalidInspectionException derives
            // from InvalidOperationException, so callers that catch InvalidOperationException also
            // catch it.
            throw new InvalidInspectionException( "You'll never know!" );
        }

        /// <summary>
        /// Exception thrown if inspecting the random element will change its value.
        /// </summary>
        [Serializable]
        public sealed class InvalidInspectionException : InvalidOperationException
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="InvalidInspectionException"/> class with a specified error message.
            /// </summary>
            /// <param name="message">The message that describes the error.</param>
            public InvalidInspectionException(string message)
                : base( message )
            {
            }
        }
    }
}
