// Stand-in for the vendor's desktop host ("Arbeitsplatz", Torderel.Arbeitsplatz.Core), which is not part
// of this source tree: the part of it that hosts a program's entry plug-in. It runs the application
// framework (its configuration: Arbeitsplatz.config.xml beside this assembly, or a file given), adds the
// entry's configuration context, finds the entry points in the entry plug-in's assembly and calls them as
// the host does: prerequisites first, the context-link validation for the link, then the UI work item
// (Init, Run) when every prerequisite is fulfilled.
namespace Torderel.Arbeitsplatz.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Torderel.Arbeitsplatz.Core.Business;
    using Torderel.Arbeitsplatz.Core.PlugInInterfaces;
    using Torderel.Arbeitsplatz.Core.PlugIns;
    using Torderel.Framework.ApplicationModel;
    using Torderel.Framework.ConfigurationModel;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.WorkItemModel;

    /// <summary>The entry points found in an entry plug-in's assembly.</summary>
    public sealed class EntryPlugIn
    {
        public EntryPlugIn(Assembly assembly)
        {
            this.Assembly = assembly;
            this.PrerequisitesEntryPointType = Find(assembly, typeof(IPrerequisitesEntryPoint));
            this.UIWorkItemEntryPointType = Find(assembly, typeof(IUIWorkItemEntryPoint));
            this.ContextEntryValidaterType = Find(assembly, typeof(IContextEntryValidater));
        }

        public Assembly Assembly { get; private set; }

        public Type PrerequisitesEntryPointType { get; private set; }

        public Type UIWorkItemEntryPointType { get; private set; }

        public Type ContextEntryValidaterType { get; private set; }

        private static Type Find(Assembly assembly, Type entryInterface)
        {
            return assembly.GetExportedTypes().FirstOrDefault(t => t.IsClass && !t.IsAbstract && entryInterface.IsAssignableFrom(t));
        }
    }

    /// <summary>
    /// The host: the framework application whose root work item (a UI work item, the host being a
    /// desktop program) the entries run in.
    /// </summary>
    public sealed class ArbeitsplatzHost : ApplicationBase<UIWorkItem>
    {
        /// <summary>The host's framework configuration beside the assembly.</summary>
        public const string ConfigurationFileName = "Arbeitsplatz.config.xml";

        public ArbeitsplatzHost()
            : this(Path.Combine(Path.GetDirectoryName(typeof(ArbeitsplatzHost).Assembly.Location), ConfigurationFileName))
        {
        }

        public ArbeitsplatzHost(string configurationFile)
        {
            base.ConfigurationProfile = new XmlConfigProfile(configurationFile);
        }

        public void Start()
        {
            base.Init();
        }

        public void Stop()
        {
            base.Terminate();
        }

        /// <summary>
        /// Adds the configuration context of an entry (its key, e.g. "Torderel.Ixrenex.VVpro.DapEntry",
        /// and its configuration file naming its plug-ins).
        /// </summary>
        public IConfigurationContext AddComponentContext(string key, string configurationFile)
        {
            IConfigurationManager configurationManager = this.RootWorkItem.Services.Get<IConfigurationManager>();
            var context = new ConfigurationContext(key, new XmlConfigProfile(configurationFile), Path.GetDirectoryName(Path.GetFullPath(configurationFile)));
            configurationManager.AddConfigurationContext(context);
            return context;
        }

        public EntryPlugIn OpenEntryPlugIn(string assemblyName)
        {
            return new EntryPlugIn(Assembly.Load(assemblyName));
        }

        /// <summary>Asks the entry for its prerequisites (none when it has no such entry point).</summary>
        public IList<Prerequisite> GetPrerequisites(EntryPlugIn entry)
        {
            if (entry.PrerequisitesEntryPointType == null)
            {
                return new List<Prerequisite>();
            }

            var entryPoint = (IPrerequisitesEntryPoint)this.RootWorkItem.Items.AddNew(entry.PrerequisitesEntryPointType);
            return entryPoint.GetPrerequisites() ?? new List<Prerequisite>();
        }

        /// <summary>Asks the entry whether its context link is shown and usable (shown and usable without a validater).</summary>
        public ContextEntryValidation ValidateContextLink(EntryPlugIn entry, IList<IActiveObjectContext> contexts, IObjectProvider providedObject)
        {
            if (entry.ContextEntryValidaterType == null)
            {
                return new ContextEntryValidation { IsEnabled = true, IsVisible = true };
            }

            object validater = typeof(WorkItem).IsAssignableFrom(entry.ContextEntryValidaterType)
                ? (object)this.RootWorkItem.WorkItems.AddNew(entry.ContextEntryValidaterType)
                : this.RootWorkItem.Items.AddNew(entry.ContextEntryValidaterType);
            return ((IContextEntryValidater)validater).EntryIsValid(contexts, providedObject);
        }

        /// <summary>
        /// Starts the entry's UI work item: refused while a prerequisite is not fulfilled; else the work
        /// item is created in the root work item, initialized with the prerequisites and run.
        /// </summary>
        public IUIWorkItemEntryPoint StartEntry(EntryPlugIn entry, IList<Prerequisite> prerequisites)
        {
            Prerequisite missing = prerequisites.FirstOrDefault(p => !p.IsFulfilled);
            if (missing != null)
            {
                throw new InvalidOperationException("The prerequisite " + missing.Key + " of " + entry.Assembly.GetName().Name + " is not fulfilled.");
            }

            if (entry.UIWorkItemEntryPointType == null)
            {
                throw new InvalidOperationException(entry.Assembly.GetName().Name + " has no UI work item entry point.");
            }

            WorkItem workItem = this.RootWorkItem.WorkItems.AddNew(entry.UIWorkItemEntryPointType);
            var entryPoint = (IUIWorkItemEntryPoint)workItem;
            entryPoint.Init(prerequisites);
            workItem.Run();
            return entryPoint;
        }
    }
}
