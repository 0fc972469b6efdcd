namespace Torderel.VGS.Data
{
    /// <summary>
    /// One stored key and value setting for an employee.
    /// </summary>
    public interface ISetting
    {
        int ID { get; set; }
        int MitarbeiterNummer { get; set; }
        string MitarbeiterName { get; set; }
        string MitarbeiterIdentifier { get; set; }
        string SettingKey { get; set; }
        string SettingValue { get; set; }
        /// <summary>
        /// Tells the save what to do with this row.
        /// </summary>
        string Action { get; set; }
    }
}
