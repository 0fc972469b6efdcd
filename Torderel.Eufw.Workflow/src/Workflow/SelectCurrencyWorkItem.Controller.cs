using Torderel.Eufw.Presentation;

namespace Torderel.Eufw.Workflow
{
	public partial class SelectCurrencyWorkItem
	{
		/// <summary>
		/// The controller of the select-currency smart part, which the view takes from this work item (it does not
		/// create one): created with the work item and registered as its SelectCurrencyController.
		/// </summary>
		protected override void InitializeSmartParts()
		{
			base.InitializeSmartParts();
			Items.RegisterDependency(Items.AddNew<SelectCurrencyController>());
		}
	}
}
