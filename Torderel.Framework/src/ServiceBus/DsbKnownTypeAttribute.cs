using System;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    ///     Alle Typen, die DSB-Content ausmachen sind in der Known-Types-Liste der
    ///     ServiceBus zu registrieren // Befindet sich im ClientProxy und im Row-Service
    /// </summary>
    public class DsbKnownTypeAttribute : Attribute
    {
    }
}
