namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Validation
{
	using Torderel.Framework.PlugInModel;
	using Torderel.Framework.ServiceModel;
	using Torderel.Framework.Validation;
	using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

	[ Service(typeof(DtoSbLohnsteuertabellenValidationClass), AddOnDemand = true ) ]
	public sealed class DtoSbLohnsteuertabellenValidationClass 
	{

		// Validation Manager - muss für Überprüfung von Objekten
		// geladen werden
		private IValidationManager validationManager;

		[ ServiceDependency(Type=typeof(IValidationManager), Required = true)]
		public IValidationManager ValidationManager
		{
			get { return this.validationManager;}
			set { this.validationManager = value;}
		}

		// Check Berechnung AnzahlErgebnisZeilen 
		public void PruefeAnzahlErgebnisZeilen(object sender, CustomValidationEventArgs e)
		{
			if (e != null)
			{
				// Input initialisieren
				e.IsValid = false;
				DtoSbLohnsteuertabellen entity = e.TargetObjectValue as DtoSbLohnsteuertabellen;
				// A target of any other type counts as valid rather than failing.
				if (entity != null)
				{
					// Berechnung (ArbeitslohnTabwert2-ArbeitslohnTabwert1)/ArbeitslohnSchrittweite+1<=100
					double? wertBerechnet = ((entity.ArbeitslohnTabwert2 - entity.ArbeitslohnTabwert1) / entity.ArbeitslohnSchrittweite) + 1;
					// The limit is inclusive. For example, 1000 to 1990 in steps of 10 gives 99 +
					// 1 = 100 rows and passes. If any input is null, the result is null and the
					// comparison is false, so the entity is treated as valid.
					int anzahlMaximal = 100;
					// Prüfung durchführen
					if (wertBerechnet > anzahlMaximal)
					{
						e.IsValid = false;
						return;
					}
					e.IsValid = true;
					return;
				}
				e.IsValid = true;
				return;
			}
			// A null argument object is a caller error, not a validation result.
			throw (new System.ArgumentNullException("e"));
		}
	}
}
