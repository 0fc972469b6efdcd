using Torderel.Framework.Diagnostics;



namespace Torderel.Framework.Dataelements
{
/// <summary>
///Represents a class that is in charge of providing project inventory data via a connection provider.
/// </summary>
    public interface IProjectInventoryProvider
    {
        /// <summary>
        /// Assigns the project inventory data that the provider has retrieved to the IProjectInventory.Dataelements property of the IProjectInventory instance passed as a parameter.
        /// </summary>
        /// <param name="projectInventory">The project inventory instance to which the project inventory data is to be assigned.</param>
        /// <seealso cref="Torderel.Framework.Dataelements.IProjectInventory"/>
        /// <seealso cref="IProjectInventory.Dataelements"/>
        [ContractAnnotation("projectInventory:null => halt")]
        void GetProjectInventoryData([NotNull] IProjectInventory projectInventory);        
    }
}
