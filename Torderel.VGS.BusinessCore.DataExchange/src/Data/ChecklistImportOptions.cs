namespace Torderel.VGS.BusinessCore.DataExchange.Data
{
    using System;
    using System.Globalization;

    public class ChecklistImportOptions
    {
        public ChecklistUpdate ChecklistUpdate { get; set; } = ChecklistUpdate.All;
        /// <summary>
        /// The default is taken from the local clock when the options object is created.
        /// </summary>
        public string Vj { get; set; } = DateTime.Now.Year.ToString(CultureInfo.InvariantCulture);
    }

    public enum ChecklistUpdate
    {
        None,
        Vj,
        All,
    }
}
