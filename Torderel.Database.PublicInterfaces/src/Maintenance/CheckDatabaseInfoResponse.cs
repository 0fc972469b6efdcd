using System;
using System.Text;
using System.Collections.Generic;
namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Contains the result of the Maintenance test with detail infos.
    /// </summary>
    public class CheckDatabaseInfoResponse
    {
        /// <summary>
        /// Returns the key from DetailInfos to get the maximum size of the database in MB.
        /// </summary>
        public static string maxdbsize => nameof(maxdbsize);

        /// <summary>
        /// Returns the key from DetailInfos to get the warning for when the maximum size is exceeded.
        /// </summary>
        public static string maxdbsize_warning => nameof(maxdbsize_warning);

        /// <summary>
        /// Returns the key from DetailInfos to get the Size of MDF file in MB.
        /// </summary>
        public static string mdfFileSizeInMB => nameof(mdfFileSizeInMB);

        /// <summary>
        /// Returns the key from DetailInfos to get the ErrorNumber
        /// </summary>
        public static string errorNumber => nameof(errorNumber);

        /// <summary>
        /// Returns the key from DetailInfos to get the ErrorInfo.
        /// </summary>
        public static string errorInfo => nameof(errorInfo);

        /// <summary>
        /// Gets or sets the error number of the executed action
        /// </summary>
        public int ErrorNumber { get; set; }

        /// <summary>
        /// Gets or sets the actual info level about the test result
        /// </summary>
        public DbCheckInfoLevel InfoLevel { get; set; }

        /// <summary>
        /// Gets or sets the executed action: Check, Repair or Reorganization
        /// </summary>
        public CheckDatabaseAction CheckDatabaseAction { get; set; }

        /// <summary>
        /// Gets or sets the test start
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Gets or sets the test end
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        /// Gets or sets the additional info about the test result
        /// </summary>
        public Dictionary<string, string> DetailInfos { get; set; }

        /// <summary>
        /// Gets or sets the Database name
        /// </summary>
        public string Database { get; set; }

        /// <summary>
        /// Gets or sets checking physically
        /// </summary>
        public bool PhysicalOnly { get; set; }

        /// <summary>
        /// Gets or sets whether details have been repeated
        /// </summary>
        public bool HasRepeated { get; set; }

        /// <summary>
        /// Gets duration of the test
        /// </summary>
        public TimeSpan Duration => End - Start;

        /// <summary>
        /// Initializes an instance of the CheckDatabaseInfoResponse class
        /// </summary>
        public CheckDatabaseInfoResponse()
        {
            // Start and End get the same instant, so Duration is zero until End is set.
            this.Start = this.End = DateTime.Now;
            this.InfoLevel = DbCheckInfoLevel.NoError;
            this.CheckDatabaseAction = CheckDatabaseAction.None;
            // DetailInfos starts empty so the Add methods work at once; if a caller replaces it
            // with null, every Add and GetDetailInfosAsString throws.
            this.DetailInfos = new Dictionary<string, string>();
            this.PhysicalOnly = false;
            this.HasRepeated = false;
        }

        /// <summary>
        /// Adds the details to the result
        /// :Note you need or set the DetailInfos before
        /// or call the CheckDatabaseInfoResponse()
        /// </summary>
        /// <param name="error">error</param>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        public void AddOrEditInfo(DbCheckInfoLevel error, string key, string value)
        {
            // Each call overwrites InfoLevel, even with a lower level, so the last call wins
            // rather than the most severe one.
            this.InfoLevel = error;
            // For an existing key, Remove then Add replaces the value, so repeating a key never
            // throws here; a null key still throws ArgumentNullException.
            if(this.DetailInfos.ContainsKey(key))
            {
                this.DetailInfos.Remove(key);
                this.DetailInfos.Add(key, value);
            }
            else
            {
                this.DetailInfos.Add(key, value);
            }
        }

        /// <summary>
        /// Adds the details to the result
        /// :Note you need or set the DetailInfos before
        /// or call the CheckDatabaseInfoResponse()
        /// </summary>
        /// <param name="error">error</param>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        /// <remarks>DetailInfos must not be null</remarks>
        public void AddInfo(DbCheckInfoLevel error, string key, string value)
        {
            this.InfoLevel = error;
            // Dictionary.Add throws ArgumentException if the key is already present; use
            // AddOrEditInfo when a key can repeat.
            this.DetailInfos.Add(key, value);
        }

        /// <summary>
        /// Adds the details to the result
        /// :Note you need or set the DetailInfos before
        /// or call the CheckDatabaseInfoResponse()
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        /// <remarks>DetailInfos must not be null</remarks>
        public void AddInfo(string key, string value)
        {
            // This overload leaves InfoLevel unchanged.
            this.DetailInfos.Add(key, value);
        }

        /// <summary>
        /// Creates a string out of DetailInfos
        /// </summary>
        /// <returns>a string with details</returns>
        public string GetDetailInfosAsString()
        {
            // The entry count is only a starting capacity; the builder grows as lines are
            // appended.
            var detailbuilder = new StringBuilder(this.DetailInfos.Count);

            // Only the values are written, one per line, and the keys are dropped; an empty
            // dictionary gives an empty string.
            foreach(var i in this.DetailInfos)
                detailbuilder.AppendLine(i.Value);

            return detailbuilder.ToString();
        }
    }
}
