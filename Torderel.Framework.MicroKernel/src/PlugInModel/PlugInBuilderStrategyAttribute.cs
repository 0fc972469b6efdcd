using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// This attribute is used to declare an <see cref="IPlugInBuilderStrategy"/> within a plugIn assembly.
  /// The declared builder strategy will be automatically registered on plugIn load.
  /// </summary>
  /// <remarks>
  /// This attribute can only be specified once per class.  
  /// </remarks>
  [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
  public sealed class PlugInBuilderStrategyAttribute : System.Attribute
  {
    /// <summary>
    /// The stage is fixed at construction. BuilderStrategyExtensionStrategy reads it when a plug-in
    /// is built and registers the class at that stage.
    /// </summary>
    private readonly PlugInBuilderStage strategyStage;

    /// <summary>
    /// Initialize the attribute.
    /// </summary>
	public PlugInBuilderStrategyAttribute(PlugInBuilderStage stage)
    {
      strategyStage = stage;
    }

    /// <summary>
    /// Indicated the stage of the <see cref="IPlugInBuilderStrategy" /> at which it should be executed.
    /// </summary>
    public PlugInBuilderStage Stage
    {
      get { return strategyStage; }
    }
  }
}
