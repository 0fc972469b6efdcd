using System;
using System.Collections.Generic;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.UndoRedoModel;

namespace Torderel.Framework.ObjectBuilder
{
  /// <summary>
  /// Provides special methods handling the building up/tearing down of zero reflection objects.
  /// </summary>
  public static class ExtendedZeroReflectionHelper
  {
    #region Presentation Model Extension

    /// <summary>
    /// Handles zero reflection smart part initialization.
    /// </summary>
    /// <param name="context">The builder context.</param>
    /// <param name="typeToBuild">Type to build.</param>
    /// <param name="existing">The existing object.</param>
    /// <param name="idToBuild">The id the existing object wants to be built as.</param>
    /// <param name="tearingDown">Defines whether we should build up or tear down the smart part.</param>
    /// <remarks>
    /// For this method to be useful for WorkItems and StateMachines,
    /// those would need a special lifetime manager which is required to control the
    /// build up and even weaker to enable tear down.
    /// </remarks>
    public static void HandleSmartPart(IBuilderContext context, Type typeToBuild, object existing, string idToBuild, bool tearingDown)
    {
      Guard.ArgumentNotNull(context, "context");
      IBuilderStrategy controlSmartPartStrategy = null;
      IBuilderStrategy controlActivationStrategy = null;
      IBuilderStrategy controlSkinningStrategy = null;
      IBuilderStrategy current = context.HeadOfChain;
      int strategiesFoundCount = 0;
      // The loop stops as soon as all three strategies are found; later duplicates of the same
      // type are ignored because each slot is filled only once.
      while (current != null && strategiesFoundCount != 3)
      {
        // Strategies are matched by full type name so this assembly needs no reference to the
        // presentation model types; renaming or moving those classes silently disables them here.
        const string ns = "Torderel.Framework.PresentationModel.SmartParts.";
        const string skns = "Torderel.Framework.PresentationModel.Skinning.";
        var name = current.GetType().FullName;

        if ((controlSmartPartStrategy == null)
            && (ns + "ControlSmartPartStrategy").Equals(name, StringComparison.Ordinal))
        {
          controlSmartPartStrategy = current;
          strategiesFoundCount++;
        }
        else if ((controlActivationStrategy == null)
        && ((ns + "ControlActivationStrategy").Equals(name, StringComparison.Ordinal)))
        {
          controlActivationStrategy = current;
          strategiesFoundCount++;
        }
        else if ((controlSkinningStrategy == null)
         && ((skns + "ControlSkinningStrategy").Equals(name, StringComparison.Ordinal)))
        {
          controlSkinningStrategy = current;
          strategiesFoundCount++;
        }

        current = context.GetNextInChain(current);
      }

      // Each strategy runs against this wrapper, whose GetNextInChain returns null, so a strategy
      // that passes on to the next in chain stops after itself instead of running the rest of the
      // real chain.
      var runContext = new SingleStrategyRunBuilderContext(context);

      // The strategies work with the type reflection policy, but they may not be removed for zero reflection scenarios
      // so we just replace the reflection policy with a very simple one just reporting the correct smart part attribute
      runContext.Policies.Set<ITypeReflectionPolicy>(
        new SmartPartOnlyTypeReflectionPolicy(typeToBuild), typeToBuild, null);

      // The order is smart part, then activation, then skinning, for both build up and tear down;
      // a missing strategy is skipped without error.
      if (controlSmartPartStrategy != null)
      {
        if (tearingDown)
          controlSmartPartStrategy.TearDown(runContext, existing);
        else
          controlSmartPartStrategy.BuildUp(runContext, typeToBuild, existing, idToBuild);
      }

      if (controlActivationStrategy != null)
      {
        if (tearingDown)
          controlActivationStrategy.TearDown(runContext, existing);
        else
          controlActivationStrategy.BuildUp(runContext, typeToBuild, existing, idToBuild);
      }

      if (controlSkinningStrategy != null)
      {
        if (tearingDown)
          controlSkinningStrategy.TearDown(runContext, existing);
        else
          controlSkinningStrategy.BuildUp(runContext, typeToBuild, existing, idToBuild);
      }
    }

    /// <summary>
    /// Handles zero reflection removal of presentation binding.
    /// </summary>
    /// <param name="presentation">The presentation to store an existing presentation binding</param>
    /// <param name="presBindingTarget">The object bound by the presentation binding</param>
    /// <remarks>
    /// Zero reflection solution for UnMap/RemovePresentationBindings does not use any policy and
    /// just addresses the presentation directly.
    /// </remarks>
    public static void HandleRemovePresentationBinding(IPresentation presentation, object presBindingTarget)
    {
      if (presentation != null)
      {
        // Matches are collected first and removed afterwards, because removing from
        // PresentationBindings while enumerating it would change the collection being walked.
        var bindingsToRemove = new List<IPresentationBinding>();
        foreach (IPresentationBinding pb in presentation.PresentationBindings)
        {
          // Reference equality is used, so only bindings to this exact instance are removed; null
          // entries are skipped.
          if (pb != null && pb.BoundObject == presBindingTarget)
          {
            bindingsToRemove.Add(pb);
          }
        }
        foreach (IPresentationBinding pb in bindingsToRemove)
        {
          presentation.RemovePresentationBinding(pb);
        }
      }
    }

    #endregion

    #region ActionModel Extension

    #region Build/Tear down ActionContext

    /// <summary>
    /// Build up action context
    /// </summary>
    /// <param name="actionManager">IActionManager</param>
    /// <param name="actionContextLevelKey">actionContextLevelKey</param>
    /// <param name="allowMultipleActive">bool</param>
    /// <param name="key">key</param>
    /// <returns>IActionContext</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "This is not a new node, action contexts are just added.")]
    [return: NotNull]
    public static IActionContext BuildActionContext([NotNull] IActionManager actionManager, string actionContextLevelKey, bool allowMultipleActive, string key)
    {
      Guard.ArgumentNotNull(actionManager, "actionManager");

      IActionContext actionContext = null;
      IActionContextLevel actionContextLevel = actionManager.GetActionContextLevel(actionContextLevelKey);

      // check if actionContextLevel exists
      if (actionContextLevel == null)
      {
        // A missing level is created with the given allowMultipleActive; an existing level keeps
        // its own setting and the flag is ignored.
        actionContextLevel = actionManager.AddNewActionContextLevel(actionContextLevelKey, allowMultipleActive);
      }

      // With a null or empty key no lookup is done and a new unnamed context is always added, so
      // repeated calls create repeated contexts.
      if (!String.IsNullOrEmpty(key))
      {
        actionContext = actionContextLevel.GetActionContext(key);
      }

      if (actionContext == null)
      {
        if (String.IsNullOrEmpty(key))
        {
          actionContext = actionContextLevel.AddNewActionContext();
        }
        else
        {
          actionContext = actionContextLevel.AddNewActionContext(key);
        }
      }

      return actionContext;
    }

    /// <summary>
    /// Remove action context
    /// </summary>
    /// <param name="actionContextLevel">IActionContextLevel</param>
    /// <param name="existing">object</param>
    public static void RemoveActionContext(IActionContextLevel actionContextLevel, object existing)
    {
      if (actionContextLevel != null)
      {
        // Only one context is removed: if targets or statuses of existing sit in several contexts,
        // the last one found wins, yet all collected targets and statuses are removed through that
        // one context.
        IActionContext actionContextToRemove = null;
        var targetsToRemove = new List<IActionTarget>();
        var statusesToRemove = new List<IActionStatus>();

        // Removal is deferred until after the loops so that the ActionContexts, ActionTargets and
        // ActionStatuses collections are not modified while being enumerated.
        foreach (IActionContext actionContext in actionContextLevel.ActionContexts)
        {
          foreach (IActionTarget target in actionContext.ActionTargets)
          {
            if (target.BoundTarget == existing)
            {
              targetsToRemove.Add(target);

              actionContextToRemove = target.ActionContext;
            }
          }

          foreach (IActionStatus status in actionContext.ActionStatuses)
          {
            if (status.Target == existing)
            {
              statusesToRemove.Add(status);

              actionContextToRemove = status.ActionContext;
            }
          }
        }

        if (actionContextToRemove != null)
        {
          foreach (IActionTarget at in targetsToRemove)
          {
            actionContextToRemove.RemoveActionTarget(at);
          }

          foreach (IActionStatus asi in statusesToRemove)
          {
            actionContextToRemove.RemoveActionStatus(asi);
          }

          actionContextLevel.RemoveActionContext(actionContextToRemove);
        }
      }
    }

    #endregion

    #region Remove ActionSources

    /// <summary>
    /// Removes bound objects from an IActionSource
    /// </summary>
    /// <param name="actionSource">IActionSource</param>
    /// <param name="bindingTarget">object</param>
    /// <remarks>
    /// Zero reflection solution for UnMap/RemoveBinding does not use any policy and
    /// just addresses the actionSource object (which is encapsulated in the presentation binding extension) directly.
    /// </remarks>
    public static void RemoveActionSourceBindings(IActionSource actionSource, object bindingTarget)
    {
      Guard.ArgumentNotNull(actionSource, "actionSource");

      // Bindings are matched by reference to bindingTarget; null bindings are skipped by the
      // predicate.
      foreach (IActionTargetBinding atb in actionSource.FindAllActionTargetBindings(
                                             atb => (atb != null) && (atb.BindingTarget == bindingTarget)))
      {
        actionSource.RemoveActionTargetBinding(atb);
      }

      foreach (IActionStatusBinding asb in actionSource.FindAllActionStatusBindings(
                                             asb => (asb != null) && (asb.BindingTarget == bindingTarget)))
      {
        actionSource.RemoveActionStatusBinding(asb);
      }
    }

    #endregion

    #region Build ActionModel

    /// <summary>
    /// If ActionModel not exists, create ActionTarget and ActionContext parent hierarchy
    /// </summary>
    /// <param name="actionManager">IActionManager</param>
    /// <param name="actionSourceHost">IActionSourceHost</param>
    /// <param name="actionContext">IActionContext</param>
    /// <param name="actionKey">string</param>
    /// <param name="existing">object</param>
    /// <returns>IActionTarget</returns>
    public static IActionTarget BuildActionTarget(
      [NotNull] IActionManager actionManager, 
      [NotNull] IActionSourceHost actionSourceHost, 
      [NotNull] IActionContext actionContext,
      string actionKey, 
      object existing)
    {
      Guard.ArgumentNotNull(actionManager, "actionManager");
      Guard.ArgumentNotNull(actionSourceHost, "actionSourceHost");
      Guard.ArgumentNotNull(actionContext, "actionContext");

      IAction action = actionManager.GetAction(actionKey);
      if (action == null)
      {
        action = actionManager.AddNewAction(actionKey);
      }

      // build or return actionSource
      IActionSource actionSource = actionSourceHost.GetActionSource(actionKey);
      if (actionSource == null)
      {
        // The source is added with the action key as both key and name; the returned source is not
        // needed here.
        actionSourceHost.AddNewActionSource(actionKey, actionKey);
      }

      IActionTarget actionTarget = actionContext.GetActionTarget(action.Key);
      if (actionTarget == null)
      {
        // A target is only created when none exists for the key, so existing is bound only on
        // first creation and a later call returns the earlier target unchanged.
        actionTarget = actionContext.AddNewActionTarget(action.Key, existing);
        // init text
        ((IUndoable)actionTarget).Text = action.Name;
      }

      return actionTarget;
    }

    /// <summary>
    /// If ActionModel not exists, create ActionStatus and ActionContext parent hierarchy
    /// </summary>
    /// <param name="actionManager">IActionManager</param>
    /// <param name="actionSourceHost">IActionSourceHost</param>
    /// <param name="actionContext">IActionContext</param>
    /// <param name="actionKey">string</param>
    /// <param name="existing">object</param>
    /// <param name="methodName">string</param>
    /// <returns>IActionStatus</returns>
    public static IActionStatus BuildActionStatus(
      [NotNull] IActionManager actionManager, 
      [NotNull] IActionSourceHost actionSourceHost, 
      [NotNull] IActionContext actionContext,
      string actionKey, 
      object existing, 
      string methodName)
    {
      Guard.ArgumentNotNull(actionManager, "actionManager");
      Guard.ArgumentNotNull(actionSourceHost, "actionSourceHost");
      Guard.ArgumentNotNull(actionContext, "actionContext");

      // build or return action
      if (actionManager.GetAction(actionKey) == null)
      {
        actionManager.AddNewAction(actionKey);
      }

      // build or return actionSource
      if (actionSourceHost.GetActionSource(actionKey) == null)
      {
        actionSourceHost.AddNewActionSource(actionKey, actionKey);
      }

      var typeToAdd = typeof(CommandStatusQueryExecuter);
      // An existing responsible status is reused, but a new command status for existing and
      // methodName is added on every call, so repeated calls add duplicates.
      IActionStatus actionStatus = actionContext.FindResponsibleActionStatus(actionKey);

      if (actionStatus == null)
      {
        actionStatus = actionContext.AddNewActionStatus(actionKey, existing);
      }

      actionStatus.AddNewCommandStatus(existing, methodName, typeToAdd);

      return actionStatus;
    }

    /// <summary>
    /// Ensure ActionSource exits and build or return it
    /// </summary>
    /// <param name="actionManager">IActionManager</param>
    /// <param name="actionSourceHost">IActionSourceHost</param>
    /// <param name="actionKey">string</param>
    /// <returns>ActionSource</returns>
    public static IActionSource BuildActionSource(
      [NotNull] IActionManager actionManager, 
      [NotNull] IActionSourceHost actionSourceHost, 
      string actionKey)
    {
      Guard.ArgumentNotNull(actionManager, "actionManager");
      Guard.ArgumentNotNull(actionSourceHost, "actionSourceHost");

      // build or return action
      if (actionManager.GetAction(actionKey) == null)
      {
        actionManager.AddNewAction(actionKey);
      }

      // build or return actionSource
      IActionSource actionSource = actionSourceHost.GetActionSource(actionKey);
      if (actionSource == null)
      {
        actionSource = actionSourceHost.AddNewActionSource(actionKey, actionKey);
      }

      return actionSource;
    }

    #endregion

    #region Helper classes for smart part handling

    #region SingleStrategyRunBuilderContext class
    /// <summary>
    /// We use this class to run a single strategy as a smart part requires the control smart part strategy, control activation strategy and control skinning strategy
    /// only that class provides the next in chain strategy for only a single strategy instead of all remaining.
    /// </summary>
    private sealed class SingleStrategyRunBuilderContext : IBuilderContext
    {
      /// <summary>
      /// All members forward to the wrapped context except GetNextInChain, which limits a run to a
      /// single strategy.
      /// </summary>
      private readonly IBuilderContext builderContext;

      public SingleStrategyRunBuilderContext(IBuilderContext builderContext)
      {
        this.builderContext = builderContext;
      }

      public IBuilderStrategy HeadOfChain
      {
        get { return builderContext.HeadOfChain; }
      }

      public IReadWriteLocator Locator
      {
        get { return builderContext.Locator; }
      }

      public PolicyList Policies
      {
        get { return builderContext.Policies; }
      }

      public IBuilderStrategy GetNextInChain(IBuilderStrategy currentStrategy)
      {
        return null;
      }
    }
    #endregion

    #region SmartPartOnlyTypeReflectionPolicy class     
    /// <summary>
    /// The type reflection policy is not completely useless for zero reflection, as our smart part strategies require the
    /// exact naming as provided by the SmartPartAttribute class (Name and SuppressInitialize flag
    /// But all zero reflection operations are structured as self-determining walk-throughs using the in-situ defined logic
    /// so we can return an empty enumerable and define a single smart part attribute as the result of the HasAttribute method
    /// All returned values without an unambiguous assignment to the SmartPart attribute have to return an exception.
    /// </summary>
    private sealed class SmartPartOnlyTypeReflectionPolicy : ITypeReflectionPolicy, IBuilderPolicy
    {
      public SmartPartOnlyTypeReflectionPolicy(Type reflectedType)
      {
        ReflectedType = reflectedType;
      }
      public Type ReflectedType { get; }

      public System.Collections.Generic.IEnumerable<System.Reflection.PropertyInfo> Properties
      {
        get
        {
          // Members other than HasAttribute throw, so any strategy that enumerates reflection data
          // fails loudly instead of acting on empty results.
          throw new NotImplementedException();
        }
      }

      public System.Collections.Generic.IEnumerable<System.Reflection.MethodInfo> Methods
      {
        get
        {
          throw new NotImplementedException();
        }
      }

      public System.Collections.Generic.IEnumerable<System.Reflection.EventInfo> Events
      {
        get
        {
          throw new NotImplementedException();
        }
      }

      public object[] GetTypeAttributes(bool inherit)
      {
        throw new NotImplementedException();
      }

      public object[] GetMemberAttributes(System.Reflection.MemberInfo member, bool inherit)
      {
        throw new NotImplementedException();
      }

      public bool HasAttribute(Type attributeType)
      {
        if (attributeType == null)
          return false;
        // Compared by full name so the attribute type need not be referenced; every type reports
        // the smart part attribute, whatever typeToBuild is.
        return (("Torderel.Framework.PresentationModel.SmartParts.SmartPartAttribute").Equals(attributeType.FullName, StringComparison.Ordinal));
      }
    }
    #endregion
    
    #endregion

    #endregion
 
  }
}
