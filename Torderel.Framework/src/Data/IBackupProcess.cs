using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// A database backup process.
    /// </summary>
    public interface IBackupProcess
    {
        /// <summary>
        /// Gets the message topic of the backup.
        /// </summary>
        string MessageTopic { get; }

        /// <summary>
        /// Gets the name of the database.
        /// </summary>
        string Databasename { get; }

        /// <summary>
        /// Gets the errors of the backup.
        /// </summary>
        IList<SqlError> Errors { get; }

        /// <summary>
        /// Gets the resulting backup file.
        /// </summary>
        string ResultBackupFile { get; }

        /// <summary>
        /// Gets the start time of the backup.
        /// </summary>
        DateTime StartTime { get; }

        /// <summary>
        /// Gets the end time of the backup.
        /// </summary>
        DateTime EndTime { get; }

        /// <summary>
        /// Gets the elapsed time of the backup.
        /// </summary>
        TimeSpan ElapsedTime { get; }

        /// <summary>
        /// Gets the state of the backup.
        /// </summary>
        BackupState State { get; }

        /// <summary>
        /// Gets whether the backup is running.
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// Cancels the backup.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Runs the backup.
        /// </summary>
        /// <returns>The response of the backup.</returns>
        Task<BackupResponse> Run();

        /// <summary>
        /// Gets or sets the action called on percent complete messages.
        /// </summary>
        Action<BackupPercentCompleteMessage> PercentAction { get; set; }

        /// <summary>
        /// Gets or sets the action called on info messages.
        /// </summary>
        Action<BackupInfoMessage> InfoAction { get; set; }

        /// <summary>
        /// Gets or sets the action called on error messages.
        /// </summary>
        Action<BackupErrorMessage> ErrorAction { get; set; }

        /// <summary>
        /// Gets or sets the action called on completion.
        /// </summary>
        Action<BackupCompleteMessage> CompleteAction { get; set; }
    }
}
