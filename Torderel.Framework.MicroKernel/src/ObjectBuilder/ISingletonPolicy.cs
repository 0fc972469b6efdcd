namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Policy that reports whether a built object is a singleton.
	/// </summary>
	public interface ISingletonPolicy : IBuilderPolicy {
		bool IsSingleton { get; }
	}
}
