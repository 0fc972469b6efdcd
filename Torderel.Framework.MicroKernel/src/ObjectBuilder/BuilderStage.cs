namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Stages in declaration order, from pre-creation through post-initialization.
	/// </summary>
	public enum BuilderStage {
		PreCreation,
		Creation,
		Initialization,
		PostInitialization
	}
}
