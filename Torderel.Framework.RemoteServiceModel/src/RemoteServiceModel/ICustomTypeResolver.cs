using System.Runtime.Serialization;
using System.ServiceModel.Description;
namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// Supplies a DataContractResolver, which WCF serializers use to map types outside the
	/// contract.
	/// </summary>
	public interface ICustomTypeResolver {
		DataContractResolver GetDataContractResolver { get; }
		void AddToOperationBehaviors(ContractDescription contractDescription);
	}
}
