namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Up also searches the parent locators; Local searches only the current one.
	/// </summary>
	public enum SearchMode {
		Up,
		Local,
		Cumulative
	}
}
