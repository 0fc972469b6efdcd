using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// This is an <see cref="BuilderStrategy"/> implementation that
  /// handles the <see cref="IPlugInHandlerPolicy"/> metadata.
  /// </summary>
  internal sealed class PlugInHandlerStrategy : BuilderStrategy
  {
    /// <summary>
    /// Called during the chain of responsibility for a build operation. If there is a <see cref="IPlugInHandlerPolicy" /> for the
    /// plugIn dependency, then it forces the builder to build the dependent plugIn.
    /// </summary>
    /// <param name="context">Context of the build operation.</param>
    /// <param name="typeToBuild">Type of the plugIn handler being asked for.</param>
    /// <param name="existing">Existing plugIn handler instance being built.</param>
    /// <param name="idToBuild">ID of the plugIn handler being built.</param>
    /// <returns>The plugIn handler.</returns>
    public override object BuildUp(IBuilderContext context, System.Type typeToBuild, object existing, string idToBuild)
    {
      // validate object as a plugIn handler
      IPlugInHandler plugInHandler = existing as IPlugInHandler;
      // Objects that are not plug-in handlers pass straight on to the next strategy.
      if (plugInHandler != null)
      {
        Guard.ArgumentNotNull(context, "context");
        // The policy is looked up by the requested type and id. Without a policy no binding
        // happens.
        IPlugInHandlerPolicy handlerPolicy = context.Policies.Get<IPlugInHandlerPolicy>(typeToBuild, idToBuild);
        if (handlerPolicy != null)
        {
          try
          {
            // This InvalidOperationException is not a PlugInException, so it propagates even when
            // the plug-in is optional.
            if (string.IsNullOrEmpty(handlerPolicy.PlugInName))
            {
              throw new System.InvalidOperationException("PlugInName stored in policy must not be null or empty.");
            }

            plugInHandler.BindPlugIn(handlerPolicy.PlugInName, handlerPolicy.Properties);
          }
          catch (PlugInException)
          {
            if (handlerPolicy.PlugInRequired)
            {
              throw;
            }
            
            Tracer.Information(Namespace.TraceCategory, "Plug-in {0} is optional -> exception ignored!", handlerPolicy.PlugInName);
            // For an optional plug-in the chain stops here, and the build returns null instead of
            // the handler.
            return null;
          }
        }
      }

      return base.BuildUp(context, typeToBuild, existing, idToBuild);
    }
  }
}
