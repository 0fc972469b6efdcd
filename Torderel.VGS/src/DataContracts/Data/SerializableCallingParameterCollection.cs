using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
	/// <summary>
	/// Function parameters under the "funktionsparameter" element.
	/// </summary>
	public class SerializableCallingParameterCollection
		: SerializableCollection<ICallingParameter, CallingParameter>
	{
        protected override string ParentElement
		{
			get { return "funktionsparameter"; }
		}
	}
}
