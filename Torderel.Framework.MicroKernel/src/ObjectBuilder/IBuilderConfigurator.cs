namespace Torderel.Framework.ObjectBuilder {

	/// <summary>
	/// Lets a configurator add policies and strategies to a builder.
	/// </summary>
	public interface IBuilderConfigurator<TStageEnum> {
		void ApplyConfiguration(IBuilder<TStageEnum> builder);
	}
}
