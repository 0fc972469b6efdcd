using System;
using System.IO;
using Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive.Interfaces;

namespace Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive
{
    /// <summary>
    /// Klasse für die Prüfung, ob ein Laufwerk lokal ist.
    /// Die Klasse existiert, damit sie für Tests auswechselbar ist. 
    /// </summary>
    internal class CheckDriveLocal : ICheckDriveLocal
    {
        /// <summary>
        /// A test double set here replaces the real drive check for every caller until Reset is
        /// called.
        /// </summary>
        private static ICheckDriveLocal _preInstance;

        /// <summary>
        /// Erzeugt eine Standardinstanz
        /// </summary>
        /// <returns>Standardinstanz</returns>
        public static ICheckDriveLocal Create()
        {
            if (null != _preInstance)
            {
                return _preInstance;
            }

            return new CheckDriveLocal();
        }

        /// <summary>
        /// Setzt die Instanz zurück
        /// </summary>
        public static void Reset()
        {
            _preInstance = null;
        }

        /// <summary>
        /// Setzt die Subinstanz, Dies ist für Testwecke.
        /// </summary>
        public static void Set(ICheckDriveLocal instance)
        {
            _preInstance = instance;
        }

        /// <summary>
        /// Prüft, ob der Laufwerk-Buchstabe einem lokalen Laufwerk entspricht.
        /// </summary>
        /// <param name="driveLetter">Der zu prüfende Laufwerk-Buchstabe</param>
        /// <returns>true, wenn es eine feste, d.h. Platten-Laufwerk x:\ ist, sonst false</returns>
        public bool IsDriveLocal(string driveLetter)
        {
            try
            {
                // DriveInfo accepts a letter such as "C" or "C:\". A UNC path throws
                // ArgumentException and ends in false.
                var driveInfo = new DriveInfo(driveLetter);
                return driveInfo.DriveType == DriveType.Fixed;
            }
            catch (ArgumentException argumentException)
            {
                var message =
                    string.Format("CheckDriveLocal.Check kann DriveLetter '{0}' nicht prüfen",
                        (driveLetter ?? "NULL"));
                // The exception is created but not thrown, so an invalid letter simply yields
                // false.
                new ConfigException(message, argumentException);
            }
            return false;
        }
    }
}
