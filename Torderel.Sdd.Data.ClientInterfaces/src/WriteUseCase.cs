using System;
namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Simple conveniency class to make writing code blocks with ContextInformation easier.
	/// </summary>
	/// <remarks>
	/// Should not be used explicitly.
	/// </remarks>
	
	public sealed class WriteUseCase : IDisposable
	{		
		public string UseCaseText
		{
			get;
		}
		
		public string DataContext
		{
			get;
		}
		
		/// <summary>
		/// Sets this thread's business context, marked with the Caller origin, and copies it into
		/// the logical call context so it travels with the next remote call. Dispose frees that
		/// call-context slot.
		/// </summary>
		public WriteUseCase(string useCase, string dataContext)
		{
			this.UseCaseText = useCase;
			this.DataContext = dataContext;
			
			ContextInformation.SetBusinessContext(new BusinessContextDescription() 
			{ 
				UseCase = useCase, 
				DataContext = dataContext
			});
			
			//Ensure that BusinessContext is ready
			ContextInformation.EnsureBusinessContext();
		}
		
		public void Dispose()
		{
			ContextInformation.RemoveBusinessContext();
		}
	}
}
