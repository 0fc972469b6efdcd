using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Extender which always supplies the same nation.
	/// </summary>
	public class SimpleNationExtender : INationExtender
	{
		private string nation;
		private bool isActive = true;

		/// <summary>
		/// ctor
		/// </summary>
		public SimpleNationExtender()
		{
		}

		/// <summary>
		/// ctor
		/// </summary>
		public SimpleNationExtender(string nation)
		{
			// The parameterless constructor leaves the nation null, and GetActiveNation then
			// returns null.
			this.nation = nation;
		}

		/// <summary>
		/// Active Flag
		/// </summary>
		public bool IsActive
		{
			get { return isActive; }
			set { isActive = value; }
		}

		/// <summary>
		/// The nation supplied by this extender
		/// </summary>
		public string Nation
		{
			get { return nation; }
			set { nation = value; }
		}

		/// <summary>
		/// Returns the nation for the given context
		/// </summary>
		public string GetActiveNation(IExtenderContext extenderContext)
		{
			// The context is ignored; the same nation is returned for every caller.
			return nation;
		}

		/// <summary>
		/// Wants this extenders to extend the specified object in the specified situation?
		/// </summary>
		/// <returns>true, if this extenders should extend this object in this situation</returns>
		public bool CanExtend(object extendee, IExtenderContext extenderContext)
		{
			// Accepts every extendee, so only IsActive limits use.
			return true;
		}
	}
}
