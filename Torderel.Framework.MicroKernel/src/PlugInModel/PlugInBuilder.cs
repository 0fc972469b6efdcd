namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    /// Represents the object that is responsible for buildup and teardown operations.
    /// </summary>
    public sealed class PlugInBuilder : PlugInBuilderBase<PlugInBuilderStage>
    {
    }
}
