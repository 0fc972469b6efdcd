namespace Torderel.Framework.Messages
{
	/// <summary>
	/// StructuringCriteria contains presentation independent information of structuring criteria.
	/// </summary>
	public static class StructuringCriteria
	{
		/// <summary>
		/// Initial structuring criteria to add messages in the simple list where the original sequence is preserved.
		/// </summary>
		public static readonly StructuringCriterium Simple = new StructuringCriterium("StructuringCriterium.Simple", "MessageList.StructuringCriteriumSimple", null);
	}
}
