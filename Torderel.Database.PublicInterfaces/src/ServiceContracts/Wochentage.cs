using System;
using System.ServiceModel;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Database.PublicInterfaces.ServiceContracts
{
    /// <summary>
    /// Each day is a distinct bit, so days combine with bitwise OR, e.g. Montag|Freitag = 34.
    /// </summary>
    [Flags]
    public enum Wochentage
    {
        Sonntag = 1,
        Montag = 2,
        Dienstag = 4,
        Mittwoch = 8,
        Donnerstag = 16,
        Freitag = 32,
        Samstag = 64
    }
}
