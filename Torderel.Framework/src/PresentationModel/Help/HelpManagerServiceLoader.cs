using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PresentationModel.Help
{
    public static class HelpManagerServiceLoader
    {
        /// <summary>
        /// Gets the Torderel central HelpManager from a work item, or it loads the
        /// plug-in that provides the HelpManager service if necessary.
        /// </summary>
        /// <param name="workItem">Root Work Item</param>
        /// <param name="helpServiceStarted">Indicates whether this method has initiated the HelpManager plug-in to create the HelpManager.</param>
        /// <returns>HelpManager from given work item. <c>null</c> if workItem has no HelpManager object
        /// or starting of HelpManager plug-in failed.</returns>
        [CanBeNull]
        public static IHelpManager GetHelpManager([NotNull] WorkItem workItem, out bool helpServiceStarted)
        {
            // Returns null without throwing when no plug-in manager exists or the plug-in does not
            // register the service.
            Guard.ArgumentNotNull(workItem, nameof(workItem));

            helpServiceStarted = false;

            IHelpManager helpManager = null;

            try
            {
                helpManager = workItem.Services.Get<IHelpManager>();
                if (helpManager == null)
                {
                    Tracer.Information("Torderel.Framework.Booting", "Before HelpManager-Plugin is loaded");
                    IPlugInManager plugInManager = workItem.Services.Get<IPlugInManager>();
                    if (plugInManager == null)
                    {
                        Tracer.Information("Torderel.Framework.Booting", "PlugInManager Service not available!!!");
                        return null;
                    }
                    // The plug-in must be activated before the service can be looked up again.
                    plugInManager.LoadPlugIn("Torderel.Framework.Windows.Help");
                    plugInManager.ActivatePlugIns();
                    helpManager = workItem.Services.Get<IHelpManager>();
                    if (helpManager == null)
                    {
                        Tracer.Information("Torderel.Framework.Booting", "HelpManager Service not available!!!");
                        return null;
                    }
                    // True only when this call loaded the plug-in and the service then appeared.
                    helpServiceStarted = true;
                    Tracer.Information("Torderel.Framework.Booting", "After HelpManager-Plugin is loaded");
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch (System.AccessViolationException)
            {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                // Other exceptions are swallowed only when their display style is Nothing; the
                // method then returns whatever was found before the failure, possibly null.
                if (ex.GetExceptionDisplayStyle() != Diagnostics.Exceptions.ExceptionDisplayStyle.Nothing)
                    throw;
            }
            return helpManager;
        }
    }

    internal sealed class HelpNamespace
    {
        private static readonly string traceCategory = typeof(HelpNamespace).Namespace;

        public static string TraceCategory
        {
            get { return traceCategory; }
        }

    }
}
