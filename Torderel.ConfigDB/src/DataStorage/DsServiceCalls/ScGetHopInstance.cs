/*
 * Service call that carries one untyped HopInstance object in the remote package, after the base
 * command's fields, and reads it back under the same "HopInstance" key.
 */
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage.DsServiceCalls
{
	internal class ScGetHopInstance : ScBaseHopBasedCommand
	{
		public object HopInstance { get; set; }

		/// <summary>
		/// Befüllt das übergebene Codeable Objekt mit den Feldern dieses Objekts
		/// </summary>
		/// <param name="p">Referenz auf das Zielobjekt.</param>
		public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
		{
			base.SaveToRemotePackage(p);
			p.AddGenericField(@"HopInstance", this.HopInstance);
		}

		/// <summary>
		/// Befüllt das Objekt mit den entsprechenden Werten des RemoteCodeable Objektes
		/// </summary>
		/// <param name="p">Das Quellobjekt</param>
		public override void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
		{
			base.LoadFromRemotePackage(p);
			// Reads with GetGenericField and no default value, unlike the TryGet calls with a null
			// default used by the other service call.
			this.HopInstance = p.GetGenericField<object>(@"HopInstance");
		}
	}
}
