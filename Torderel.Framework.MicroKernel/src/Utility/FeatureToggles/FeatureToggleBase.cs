using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility.FeatureToggles
{
    public abstract class FeatureToggleBase : IFeatureToggle
    {
        private readonly bool defaultState;
        private readonly bool cacheState;
        /// <summary>
        /// Null means not yet read or cleared; only filled when caching is enabled.
        /// </summary>
        private bool? cachedState;

        protected FeatureToggleBase(bool defaultState, bool cacheState)
        {
            this.defaultState = defaultState;
            this.cacheState = cacheState;
        }

        protected abstract bool ReadStateFromStorage(bool defaultState);

        public bool IsSet()
        {
            return this.IsSet(true);
        }

        /// <summary>
        /// Not thread-synchronized: concurrent first calls may each read storage, which is harmless
        /// because they store the same kind of value.
        /// </summary>
        [Pure]
        public bool IsSet(bool suppressExceptions)
        {
            if (this.cachedState.HasValue)
            {
                return this.cachedState.Value;
            }

            bool value;

            try
            {
                value = this.ReadStateFromStorage(this.defaultState);
            }
            catch (Exception ex) when (suppressExceptions)
            {
                try
                {
                    Tracer.ErrorException(Namespace.TraceCategory, ex);
                }
                catch (Exception)
                {
                    // Tracing must nor throw any exception.
                }

                // A failed read with suppression on is cached as the default when caching is
                // enabled, until ClearCachedState.
                value = this.defaultState;
            }

            if (this.cacheState)
            {
                this.cachedState = value;
            }

            return value;
        }

        public void ClearCachedState()
        {
            this.cachedState = null;
        }
    }
}
