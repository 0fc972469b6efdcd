using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServiceModel;
namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Represents the application block builder.
	/// </summary>
	public class Builder : BuilderBase<BuilderStage>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Builder"/> class.
		/// </summary>
		public Builder() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Builder"/> class.
		/// </summary>
		public Builder([CanBeNull] IBuilderConfigurator<BuilderStage> configurator)
		{
			// Added first and without a stage, so it runs before the other strategies and can
			// short-circuit them with generated builders.
			Strategies.Add(new TypeReflectionStrategy());
			Strategies.AddNew<SingletonStrategy>(BuilderStage.PreCreation);
			Strategies.AddNew<ConstructorReflectionStrategy>(BuilderStage.PreCreation);
			Strategies.AddNew<PropertyReflectionStrategy>(BuilderStage.PreCreation);
			Strategies.AddNew<MethodReflectionStrategy>(BuilderStage.PreCreation);
			Strategies.AddNew<RemoteServiceCreationStrategy>(BuilderStage.Creation);
			Strategies.AddNew<CreationStrategy>(BuilderStage.Creation);
			Strategies.AddNew<PropertySetterStrategy>(BuilderStage.Initialization);
			Strategies.AddNew<MethodExecutionStrategy>(BuilderStage.Initialization);
			Strategies.AddNew<BuilderAwareStrategy>(BuilderStage.PostInitialization);
			Policies.SetDefault<ICreationPolicy>(new DefaultCreationPolicy());

			// The configurator runs after the defaults are in place, so it can change or extend
			// them.
			if (configurator != null)
				configurator.ApplyConfiguration(this);
		}
	}
}
