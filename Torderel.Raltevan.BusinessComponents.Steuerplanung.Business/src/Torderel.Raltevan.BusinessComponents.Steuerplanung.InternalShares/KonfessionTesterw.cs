namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares
{
    /// <summary>Denomination situation as stored in the legacy church tax fields.</summary>
    public enum KonfessionAnfangsdatenTesterw
    {
        KeineKonfession = 0,
        KonfessionsgleichEhepaar = 1,
    }

    /// <summary>Kind of church tax cap stored for the state.</summary>
    public enum KonfessionsberechnungTesterw
    {
        Kirchensteuerhoechstbetrag = 1,
        Erlassbetrag = 2,
    }
}
