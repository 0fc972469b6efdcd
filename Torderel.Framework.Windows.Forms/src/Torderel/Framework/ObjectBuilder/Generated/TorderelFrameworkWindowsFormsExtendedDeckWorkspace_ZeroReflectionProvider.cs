namespace Torderel.Framework.ObjectBuilder.Generated {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Zero Reflection Optimizer mgen.exe", "4.0.0.0")]
    public sealed class TorderelFrameworkWindowsFormsExtendedDeckWorkspace_ZeroReflectionProvider : global::Torderel.Framework.ObjectBuilder.IZeroReflectionProvider {
        
        /// <summary>
        /// Builds or completes an ExtendedDeckWorkspace for the builder context. A singleton
        /// already held in the locator is returned at once, so it skips property injection,
        /// smart-part handling and both notifications.
        /// </summary>
        public object BuildUp(global::Torderel.Framework.ObjectBuilder.IBuilderContext context, global::System.Type typeToBuild, object alreadyExisting, string idToBuild) {
            global::Torderel.Framework.WorkItemModel.WorkItem workItem = global::Torderel.Framework.ObjectBuilder.ZeroReflectionHelper.GetItem<global::Torderel.Framework.WorkItemModel.WorkItem>(context, null);
            bool isSingletonRequested = global::Torderel.Framework.ObjectBuilder.ZeroReflectionHelper.IsSingleton(context, typeToBuild, idToBuild);
            global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace typedExisting;
            if ((isSingletonRequested == true)) {
                global::Torderel.Framework.ObjectBuilder.DependencyResolutionLocatorKey locatorKey = new global::Torderel.Framework.ObjectBuilder.DependencyResolutionLocatorKey(typeToBuild, idToBuild);
                if (((global::Torderel.Framework.ObjectBuilder.IReadableLocator)(context.Locator)).Contains(locatorKey, global::Torderel.Framework.ObjectBuilder.SearchMode.Local)) {
                    return ((global::Torderel.Framework.ObjectBuilder.IReadableLocator)(context.Locator)).Get(locatorKey);
                }
            }
            // A passed-in object must be an ExtendedDeckWorkspace, or the cast throws. A
            // remote-service result of another type becomes null through "as", and a new instance
            // is created instead.
            if ((alreadyExisting != null)) {
                typedExisting = ((global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace)(alreadyExisting));
            }
            else {
                typedExisting = (global::Torderel.Framework.ObjectBuilder.ZeroReflectionHelper.HandleRemoteServiceCreation(context, typeToBuild, idToBuild) as global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace);
                if ((typedExisting == null)) {
                    typedExisting = new global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace();
                }
            }
            // Registration comes before the properties are set, so a singleton stays registered
            // even if a later step throws.
            if ((isSingletonRequested == true)) {
                global::Torderel.Framework.ObjectBuilder.ZeroReflectionHelper.RegisterObject(context, typeToBuild, typedExisting, idToBuild);
            }
            // workItem is used without a null check, so a context with no WorkItem throws here.
            typedExisting.WorkItem = workItem.Services.Get<global::Torderel.Framework.PresentationModel.UIWorkItem>(true);
            typedExisting.WorkspaceManager = workItem.Services.Get<global::Torderel.Framework.PresentationModel.Workspaces.IWorkspaceManager>(false);
            global::Torderel.Framework.ObjectBuilder.ExtendedZeroReflectionHelper.HandleSmartPart(context, typeToBuild, typedExisting, idToBuild, false);
            ((global::Torderel.Framework.ObjectBuilder.IBuilderAware)(typedExisting)).OnBuiltUp(idToBuild);
            global::Torderel.Framework.ObjectBuilder.ZeroReflectionHelper.HandleObjectBuiltNotification(context, typedExisting, false);
            return typedExisting;
        }
        
        /// <summary>
        /// Runs the build steps in reverse order: notification, OnTearingDown, then smart-part
        /// handling with a null id. An item of another type makes the cast throw.
        /// </summary>
        public object TearDown(global::Torderel.Framework.ObjectBuilder.IBuilderContext context, object item, global::System.Type type) {
            global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace typedExisting = ((global::Torderel.Framework.Windows.Forms.ExtendedDeckWorkspace)(item));
            global::Torderel.Framework.ObjectBuilder.ZeroReflectionHelper.HandleObjectBuiltNotification(context, typedExisting, true);
            ((global::Torderel.Framework.ObjectBuilder.IBuilderAware)(typedExisting)).OnTearingDown();
            global::Torderel.Framework.ObjectBuilder.ExtendedZeroReflectionHelper.HandleSmartPart(context, type, typedExisting, null, true);
            return typedExisting;
        }
    }
}
