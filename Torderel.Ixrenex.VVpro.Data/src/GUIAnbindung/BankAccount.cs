using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// A bank account as shown in forms and lists. It holds both IBAN/BIC and account number/BLZ,
    /// and either set may be empty.
    /// </summary>
    public class BankAccount : IBankAccount
    {
        public int Id { get; set; }
        public string OwnerType { get; set; }
        public string OwnerName { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string Currency { get; set; }
        public string AccountNumber { get; set; }
        public string Country { get; set; }
        public string BLZ { get; set; }
    }
}
