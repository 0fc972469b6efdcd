using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
	/// <summary>
	/// Rückgabewert der Prüfung einer Vorbelegungsempfehlung
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	public class LueCheckProductivityResult : Result
	{
		/// <summary>
		/// ggf. geändertes Tuple (TargetProductivity, EmployeeId, ProfessionalGroup)
		/// </summary>
		[DataMember]
		public TargetProductivity TargetProductivity
		{
			// The flags below are independent booleans; nothing here keeps them mutually
			// exclusive, so readers must decide which combination applies.
			get;
			set;
		}
		/// <summary>
		/// Prüfung OK
		/// </summary>
		[DataMember]
		public bool Ok
		{
			get;
			set;
		}
		/// <summary>
		/// NOK
		/// </summary>
		[DataMember]
		public bool NotOk
		{
			get;
			set;
		}
		/// <summary>
		/// OK und es liegt schon eine Vorbelegung vor (der anfragende RS wird ignoriert wenn mehrere angefragt werden).
		/// </summary>
		[DataMember]
		public bool OkVorhandeneVorbelegung
		{
			get;
			set;
		}
		/// <summary>
		/// OK, aber der Mandant ist lokal noch nicht bekannt
		/// </summary>
		[DataMember]
		public bool OkAndererMandant
		{
			get;
			set;
		}
		/// <summary>
		/// NOK, aber der Mandant ist lokal noch nicht bekannt
		/// </summary>
		[DataMember]
		public bool NotOkAndererMandant
		{
			get;
			set;
		}
		/// <summary>
		/// NOK, aber der Ordnungsbegriff ist lokal noch nicht bekannt
		/// </summary>
		[DataMember]
		public bool NotOkAndererOrdnungsbegriff
		{
			get;
			set;
		}
	}
}
