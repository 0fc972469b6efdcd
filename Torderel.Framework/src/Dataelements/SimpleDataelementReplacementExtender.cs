using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Used to replace all dataelements of a given user control
	/// </summary>
	public class SimpleDataelementReplacementExtender : IDataelementsReplacementExtender
	{
		/// <summary>
		/// Created once in the constructor, so every call to GetActiveReplacementCriterium returns
		/// this same object; changes to it show up for all callers.
		/// </summary>
		private readonly ReplacementCriterium replacementCriterium;

		/// <summary>
		/// ctor
		/// </summary>
		public SimpleDataelementReplacementExtender(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName)
		{
			IsActive = true;
			replacementCriterium = new ReplacementCriterium { ReplacementType = replacementType, InternalCriteriaGroupName = internalCriteriaGroupName, InternalCriteriumName = internalCriteriumName };
		}

		/// <summary>
		/// Active Flag
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// Wants this extenders to extend the specified object in the specified situation?
		/// </summary>
		/// <returns>true, if this extenders should extend this object in this situation</returns>
		[ContractVerification(false)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "no check required")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "no check required")]
		public bool CanExtend(object extendee, IExtenderContext extenderContext)
		{
			// Accepts every extendee and context without looking at them, so whether the extender
			// applies depends only on IsActive.
			return true;
		}

		/// <summary>
		/// Return the replacement Criterium array
		/// </summary>
		/// <returns>replacementCriteria</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "no check required")]
		public IReplacementCriterium GetActiveReplacementCriterium(IExtenderContext extenderContext)
		{
			return replacementCriterium;
		}

		/// <summary>
		/// Private type, so callers only see it through IReplacementCriterium.
		/// </summary>
		private class ReplacementCriterium : IReplacementCriterium
		{
			public ReplacementTypes ReplacementType { get; set; }
			public string InternalCriteriaGroupName { get; set; }
			public string InternalCriteriumName { get; set; }
		}
	}
}
