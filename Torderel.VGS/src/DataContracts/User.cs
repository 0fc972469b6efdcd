namespace Torderel.VGS.DataContracts
{
    /// <summary>
    /// Plain data holder for a user with a number, name and account id.
    /// </summary>
    public class User
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string AccountId { get; set; }
    }
}
