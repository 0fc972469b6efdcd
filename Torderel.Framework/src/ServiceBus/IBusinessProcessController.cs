namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Provides the interface of the TORDEREL ServiceBus to participate in processes and execute them.
	/// </summary>
	public interface IBusinessProcessController
	{
		/// <summary>
		/// Asks the <see cref="IBusinessProcessController"/> to start a process with the given <see cref="BusinessObject"/>
		/// the process is hosted in a separate thread, 
		/// so that callers don't have to wait for its completion.
		/// </summary>						   
		/// <param name="processName">Name of the process that is to be started.</param>
		/// <param name="context">BusinessObject that is processed.</param>
		/// <returns><see cref="Acknowledgement"/> for further identification.</returns>
		[Diagnostics.NotNull]
		[Diagnostics.ContractAnnotation("processName:null => halt")]
		Acknowledgement ExecuteProcess(
			[Diagnostics.NotNull] string processName, 
			BusinessObject context,
			[Diagnostics.CanBeNull] Acknowledgement oldTicket = null,
			bool isAsync = true);
	}
}
