using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Specialized <see cref="IParameter"/> implementation providing custom configuration injection.
    /// </summary>
    public sealed class ConfigurationDependencyParameter
        : IParameter
    {
        private readonly Type paramType;
        private readonly Type sectionType;
        private readonly string sectionName;
        private readonly string sectionScope;
        private readonly string compContextKey;
        private readonly object key;
        private readonly NotPresentBehavior notPresentBehavior;
        private readonly string[] sectionScopes;

        private bool isValid;
        private object cachedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationDependencyParameter"/>.
        /// </summary>
        /// <param name="parameterType">Type of the dependent item.</param>
        /// <param name="sectionType">Type of the configuration data.</param>
        /// <param name="sectionName">Name of the configuration section.</param>
        /// <param name="sectionScope">Scope (section path).</param>
        /// <param name="componentContextKey">
        /// Application or component context key.
        /// If null, the default context will be used.
        /// </param>
        /// <param name="notPresentBehavior">
        /// Behavior that is regarded when the requested data is not present in the configuration.
        /// </param>
        /// <param name="key">Key of configuration data object.</param>
        public ConfigurationDependencyParameter(Type parameterType, Type sectionType, string sectionName,
            string sectionScope, string componentContextKey,
            NotPresentBehavior notPresentBehavior, object key)
        {
            paramType = parameterType;
            // When no section type is given, the parameter type itself is read from configuration,
            // and the section name then defaults to that type's full name.
            this.sectionType = (sectionType != null) ? sectionType : parameterType;
            this.sectionName = (sectionName != null) ? sectionName : this.sectionType.FullName;
            this.sectionScope = sectionScope;
            this.compContextKey = componentContextKey;
            this.notPresentBehavior = notPresentBehavior;
            this.key = key;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationDependencyParameter"/>.
        /// </summary>
        /// <param name="parameterType">Type of the dependent item.</param>
        /// <param name="sectionType">Type of the configuration data.</param>
        /// <param name="sectionName">Name of the configuration section.</param>
        /// <param name="sectionScopes">List of scope (section paths).</param>
        /// <param name="componentContextKey">
        /// Application or component context key.
        /// If null, the default context will be used.
        /// </param>
        /// <param name="key">Key of configuration data object.</param>
        public ConfigurationDependencyParameter(Type parameterType, Type sectionType, string sectionName,
            string[] sectionScopes, string componentContextKey, object key)
        {
            paramType = parameterType;
            this.sectionType = (sectionType != null) ? sectionType : parameterType;
            this.sectionName = (sectionName != null) ? sectionName : this.sectionType.FullName;
            this.sectionScopes = sectionScopes;
            this.compContextKey = componentContextKey;
            // A scope list always uses Skip, so scopes with no stored data are left out of the
            // resulting dictionary instead of failing or being created.
            notPresentBehavior = NotPresentBehavior.Skip;
            this.key = key;
        }

        #region IParameter Members

        Type IParameter.GetParameterType(IBuilderContext context)
        {
            return paramType;
        }

        object IParameter.GetValue(IBuilderContext context)
        {
            // The value is resolved once per instance and cached, so later builds reuse the same
            // object even if the stored configuration changes afterwards.
            if (!isValid)
            {
                Tracer.Write(Level.Information, Namespace.TraceCategory, "Configuration dependency injection (type={0})", paramType);

                if (sectionScopes != null)
                {
                    // The parameter type must be an IDictionary with a public default constructor;
                    // otherwise the Add call below fails on a null reference.
                    var resultCollection = Activator.CreateInstance(paramType) as IDictionary;

                    // Try to read values from storage for each item of given section scopes list.
                    foreach (string currentScope in sectionScopes)
                    {
                        object val = ReadConfigurationValue(context, currentScope);
                        // DBNull.Value is the Skip marker from GetNotPresentValue, which keeps a
                        // null read result distinct from "nothing stored".
                        if (!Equals(val, DBNull.Value))
                        {
                            resultCollection.Add(currentScope, val);
                        }
                    }
                    cachedValue = resultCollection;
                }
                else
                {
                    // Read value from storage or create a new one.
                    cachedValue = ReadConfigurationValue(context, sectionScope);
                }

                // Set only after a successful read, so a thrown exception leaves the parameter
                // uncached and the next build retries.
                isValid = true;
            }

            return cachedValue;
        }

        #endregion

        object ReadConfigurationValue(IBuilderContext context, string scope)
        {
            var locator = context.Locator as IReadableLocator;
            var wi = locator.Get(new DependencyResolutionLocatorKey(typeof(WorkItem), null)) as WorkItem;
            var confManager = wi.Services.Get<IConfigurationManager>();

            // The scope is appended with a dot, for example section "App.Settings" and scope
            // "User" give "App.Settings.User"; a null or empty scope uses the plain section name.
            string sectionPath = string.IsNullOrEmpty(scope) ? sectionName : sectionName + "." + scope;
            IConfigurationContext confContext = null;
            if (compContextKey != null && confManager != null)
            {
                confContext = confManager.GetConfigurationContext(compContextKey);
            }

            // Only the base section name is checked here, not the scoped path, so a defined parent
            // with a missing scope still goes on to the read below.
            if ((confManager == null) || !confManager.IsSectionDefined(confContext, sectionName))
            {
                // No configuration for this object - handle according to the behavior.
                if (notPresentBehavior == NotPresentBehavior.Throw)
                {
                    string msg = string.Format(CultureInfo.CurrentCulture,
                        Resources.Configuration_RequiredDataNotExist,
                        paramType, sectionType, scope);
                    var ex = new ConfigurationException(msg);
                    ex.Data.Add("CompContextKey", compContextKey);
                    ex.Data.Add("SectionName", sectionName);
                    throw Tracer.ErrorException(Namespace.TraceCategory, ex);
                }

                Tracer.Write(Level.Information, Namespace.TraceCategory,
                    "Configuration section not defined - data is optional (type={0}, section={1}, scope={2})",
                    paramType, sectionName, scope);
                return GetNotPresentValue();
            }

            Tracer.Write(Level.Information, Namespace.TraceCategory,
                "Reading configuration data to inject (type={0}, section={1}, scope={2})",
                paramType, sectionName, scope);
            // Throw mode calls Read, so any failure becomes a ConfigurationException; the other
            // modes call TryRead and fall back to the not-present value.
            if (notPresentBehavior == NotPresentBehavior.Throw)
            {
                // Read configuration data or throw an exception.
                try
                {
                    return (confContext != null)
                        ? ((IConfigurationRepository)confManager).Read(sectionType, key, new object[] { new SectionAttribute(sectionPath) }, confContext)
                        : ((IConfigurationRepository)confManager).Read(sectionType, key, new object[] { new SectionAttribute(sectionPath) });
                }
                catch (OutOfMemoryException)
                {
                    throw;
                }
                catch (AccessViolationException)
                {
                    throw;
                }
                catch (SEHException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Exceptions that recommend a restart pass through unchanged so that
                    // classification reaches the caller.
                    if (ex.GetExceptionDisplayStyle()
                        == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                    {
                        throw;
                    }

                    string msg = string.Format(CultureInfo.CurrentCulture,
                        Resources.Configuration_RequiredDataNotExist,
                        paramType, sectionType, scope);
                    throw new ConfigurationException(msg, ex);
                }
            }

            // Read an instance or skip parameter dependency injection.
            try
            {
                object value;
                bool success = (confContext != null)
                    ? ((IConfigurationRepository)confManager).TryRead(sectionType, out value, key, new object[] { new SectionAttribute(sectionPath) }, confContext)
                    : ((IConfigurationRepository)confManager).TryRead(sectionType, out value, key, new object[] { new SectionAttribute(sectionPath) });
                if (success)
                {
                    return value;
                }
            }
            catch (ConfigurationException ex)
            {
                // Just ignore all configuration exceptions and fall back to the not-present value.
                Tracer.Write(Level.Information, Namespace.TraceCategory,
                    "Reading configuration failed - error ignored because data is optional (type={0}, section={1}, scope={2}, error='{3}')",
                    paramType, sectionName, scope, ex.Message);
            }
            return GetNotPresentValue();
        }

        /// <summary>
        /// Returns a new default instance for CreateNew, DBNull.Value for Skip, and null for any
        /// other behavior.
        /// </summary>
        object GetNotPresentValue()
        {
            object value = null;
            switch (notPresentBehavior)
            {
                case NotPresentBehavior.CreateNew:
                    // NOTE: Required data object must have an accessible default constructor.
                    value = Activator.CreateInstance(sectionType);
                    break;
                case NotPresentBehavior.Skip:
                    value = DBNull.Value;
                    break;
            }

            return value;
        }
    }
}
