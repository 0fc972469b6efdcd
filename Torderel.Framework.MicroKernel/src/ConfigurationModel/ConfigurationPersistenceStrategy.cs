using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Builder strategy that, on tear-down, writes back properties marked with AutoSave
    /// configuration dependencies.
    /// </summary>
    internal sealed class ConfigurationPersistenceStrategy
        : BuilderStrategy
    {
        private IConfigurationManager defaultConfigManager;

        #region BuilderStrategy Members

        /// <summary>
        /// Called during the chain of responsibility for a tear down operation. The
        /// PersistenceStrategy will hook this to save any properties that require auto-saving.
        /// </summary>
        /// <param name="context">Context of the build operation.</param>
        /// <param name="item">Item that is being torn down.</param>
        /// <returns>The potentially modified item.</returns>
        public override object TearDown(IBuilderContext context, object item)
        {
            if (item != null)
            {
                Guard.ArgumentNotNull(context, "context");

                // The type-level check lets types without the dependency attribute skip the
                // per-property scan.
                var reflection = context.Policies.Get<ITypeReflectionPolicy>(item.GetType(), null);
                if (reflection.HasAttribute(typeof(ConfigurationDependencyAttribute)))
                {
                    foreach (PropertyInfo property in reflection.Properties)
                    {
                        foreach (
                            ConfigurationDependencyAttribute dependencyAttr in
                                reflection.GetMemberAttributes(property, true)
                                        .OfType<ConfigurationDependencyAttribute>()
                                        .Where(depAttr => depAttr.AutoSave))
                        {
                            // Every AutoSave attribute on a property is saved separately, so a
                            // property may be written to several sections.
                            SavePropertyValue(context, dependencyAttr, item, property.PropertyType, property.GetValue(item, null));
                        }
                    }
                }
            }

            return base.TearDown(context, item);
        }

        #endregion

        internal void SavePropertyValue(IBuilderContext context,
            ConfigurationDependencyAttribute dependencyAttr,
            object dependentObj, Type propertyType, object propertyValue)
        {
            Type sectionType = dependencyAttr.SectionType ?? propertyType;
            string sectionName = dependencyAttr.Section ?? sectionType.FullName;
            // An object being torn down that is itself a configuration manager saves through
            // itself, not through the located service.
            var confManager = dependentObj as IConfigurationManager;
            if (confManager == null)
            {
                if (defaultConfigManager == null)
                {
                    // The located service is cached in this strategy instance after the first
                    // lookup, so later tear-downs reuse it.
                    defaultConfigManager = GetService<IConfigurationManager>(context);
                }
                confManager = defaultConfigManager;
            }

            if (confManager == null)
            {
                if (dependencyAttr.NotPresentBehavior == NotPresentBehavior.Throw)
                {
                    string msg = string.Format(CultureInfo.CurrentCulture,
                        Resources.Configuration_AutoSaveFailedNoService, sectionName);
                    throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(msg));
                }
                // Without a manager, optional dependencies are silently not saved.
                return;
            }

            IConfigurationContext confContext = null;
            if (dependencyAttr.ConfigurationContextKey != null)
            {
                confContext = confManager.GetConfigurationContext(dependencyAttr.ConfigurationContextKey);
            }

            // To save data building a list of "compound" sections (if scopes are defined) or simply take the previously built sectionName.
            var sectionScopeTableToSave = new System.Collections.Generic.Dictionary<string, object>();
            if (dependencyAttr.SectionScopes != null)
            {
                // Save data for all defined section scopes.
                var resultCollection = propertyValue as IDictionary;
                // Only scopes present in the dictionary are saved, so a scope removed from the
                // value leaves its stored data untouched. A non-null property value that is not an
                // IDictionary fails here.
                foreach (string scope in dependencyAttr.SectionScopes.Where(scope => propertyValue != null && resultCollection.Contains(scope)))
                {
                    sectionScopeTableToSave.Add(scope, resultCollection[scope]);
                }
            }
            else if (dependencyAttr.SectionScope != null)
            {
                // Save data into defined section scope.
                sectionScopeTableToSave.Add(dependencyAttr.SectionScope, propertyValue);
            }
            else
            {
                // Save data into parent section.
                sectionScopeTableToSave.Add("", propertyValue);
            }

            foreach (var sectionScope in sectionScopeTableToSave)
            {
                // An empty key means the parent section; other keys become "section.scope", the
                // same path the parameter reads from.
                string currentSectionName = !string.IsNullOrEmpty(sectionScope.Key)
                    ? sectionName + "." + sectionScope.Key
                    : sectionName;

                // Unlike the read side, the full scoped section must already be defined; nothing
                // creates new sections.
                if (confManager.IsSectionDefined(confContext, currentSectionName))
                {
                    try
                    {
                        // Try to save current section
                        if (confContext != null)
                        {
                            ((IConfigurationRepository)confManager).Write(
                                sectionType, sectionScope.Value, dependencyAttr.Key,
                                new object[] { new SectionAttribute(currentSectionName) }, confContext);
                        }
                        else
                        {
                            ((IConfigurationRepository)confManager).Write(
                                sectionType, sectionScope.Value, dependencyAttr.Key,
                                new object[] { new SectionAttribute(currentSectionName) });
                        }
                        // Skips the error handling below once the write succeeds; a failed
                        // optional write falls through and the loop goes on with the next scope.
                        continue;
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
                        if (ex.GetExceptionDisplayStyle()
                            == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                        {
                            throw;
                        }

                        if (dependencyAttr.NotPresentBehavior == NotPresentBehavior.Throw)
                        {
                            string msg = string.Format(CultureInfo.CurrentCulture,
                                Resources.Configuration_AutoSaveFailed, currentSectionName);
                            throw Tracer.ErrorException(Namespace.TraceCategory,
                                new ConfigurationException(msg, ex));
                        }
                    }
                }
                // There is no repository that could store the data.
                else if (dependencyAttr.NotPresentBehavior == NotPresentBehavior.Throw)
                {
                    string msg = string.Format(
                        CultureInfo.CurrentCulture, Resources.Configuration_AutoSaveFailedNoSection,
                        currentSectionName);
                    throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(msg));
                }
            }
        }

        /// <summary>
        /// Gets a service from the build locator; the cast fails if the located object is not of
        /// the requested type.
        /// </summary>
        private static TServiceType GetService<TServiceType>(IBuilderContext context)
        {
            var locator = context.Locator as IReadableLocator;
            return (TServiceType)
                locator.Get(new DependencyResolutionLocatorKey(typeof(TServiceType), null));
        }
    }
}
