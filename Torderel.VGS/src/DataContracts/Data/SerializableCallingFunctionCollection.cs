using System.Xml.Serialization;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
	/// <summary>
	/// Helper functions stored under the "arbeitshilfen" element.
	/// </summary>
	public class SerializableCallingFunctionCollection
		: SerializableCollection<ICallingFunction, CallingFunction>
    {
        protected override string ParentElement
        {
            get { return "arbeitshilfen"; }
        }
    }
}
