namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public class MappingConsts
    {
        public enum MapGkstNachSteuPersGesEinkuenfteKvObjectId
        {
            // ReSharper disable once UnusedMember.Global
            None = 0,
            /// <summary>
            /// KapitalertragBis2008 and KapitalertragPrivatkontoVor2009 share the value 4, so they
            /// are the same when compared.
            /// </summary>
            Kapitalvermoegen2002 = 2,
            KapitalertragAlleVeranlagungszeitraeume = 3,
            KapitalertragBis2008 = 4,
            KapitalertragPrivatkontoVor2009 = 4
        }
    }
}
