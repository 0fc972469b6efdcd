using System;
using System.Collections.Generic;

namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// Exceptions are collected into the passed list instead of being thrown, so one failing
    /// subscriber does not stop delivery to the rest.
    /// </summary>
    internal delegate void EventTopicFireDelegate(object sender, EventArgs e, List<Exception> exceptions, string traceCategory);
}
