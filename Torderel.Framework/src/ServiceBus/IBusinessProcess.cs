using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Provides the interface of a business process.
	/// </summary>
	public interface IBusinessProcess
	{
		/// <summary>
		/// Führt den gekapselten Prozess synchron zum aufrufenden Prozess aus.
		/// </summary>
		/// <param name="ticket">das Ticket für die Prozessausführung.</param>
		[ContractAnnotation("ticket:null => halt")]
		void ExecuteProcess([NotNull] Object ticket);
	}
}
