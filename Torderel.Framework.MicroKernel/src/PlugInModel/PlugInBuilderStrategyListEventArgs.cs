using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
    /// The class represents the EventArgs object passed to the strategy list events.
    /// </summary>
    /// <typeparam name="TStageEnum">Type of the Stage enum, different for builders and cleaners</typeparam>
    public sealed class PlugInBuilderStrategyListEventArgs<TStageEnum> : EventArgs
    {
      private readonly IPlugInBuilderStrategy strategy;
      private readonly TStageEnum stage;

      /// <summary>
      /// Initialize the event args.
      /// </summary>
      /// <param name="strategy">The currently executing strategy.</param>
      /// <param name="stage">The currently executed stage.</param>
      public PlugInBuilderStrategyListEventArgs(IPlugInBuilderStrategy strategy, TStageEnum stage)
      {
        this.strategy = strategy;
        this.stage = stage;
      }

      /// <summary>
      /// Kept private so the args are always created with a strategy and a stage; both fields are
      /// read-only after that.
      /// </summary>
      private PlugInBuilderStrategyListEventArgs()
      {
      }

      /// <summary>
      /// Gets the currently executing strategy.
      /// </summary>
      public IPlugInBuilderStrategy Strategy
      {
        get { return strategy; }
      }

      /// <summary>
      /// Gets the currently executed stage.
      /// </summary>
      public TStageEnum Stage
      {
        get { return stage; }
      }
    }
  }
