using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data
{
	public class LockingConstraints
	{
		/// <summary>
		/// This flag separates an unset part id from an explicit 0, since the int alone defaults to
		/// 0.
		/// </summary>
		private bool hasApplicationPartId;
		private int applicationPartId;
		private readonly IDictionary<string, object> additionalConstraints;

		public LockingConstraints()
		{
			additionalConstraints = new Dictionary<string, object>();
		}

		public int ApplicationPartId
		{
			get { return applicationPartId; }
			// Any assignment, including 0, marks the id as present, and nothing clears it again.
			set
			{
				applicationPartId = value;
				hasApplicationPartId = true;
			}
		}

		/// <summary>
		/// The dictionary is created once and never replaced, so callers add entries to it
		/// directly.
		/// </summary>
		[NotNull]
		public IDictionary<string, object> AdditionalConstraints
		{
			get { return additionalConstraints; }
		}

		public bool HasApplicationPartId
		{
			get { return hasApplicationPartId; }
		}
	}
}
