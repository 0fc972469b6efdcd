using System;

namespace Torderel.Framework.PresentationModel.SmartParts
{
    /// <summary>
    /// Raised by the smart part manager when a smart part was added or removed.
    /// </summary>
    public class SmartPartEventArgs : EventArgs
    {
        public SmartPartEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    /// <summary>
    /// Passed to <see cref="ISmartPartActivation.Activate"/>: what activated the smart part.
    /// </summary>
    public class SmartPartActivationEventArgs : EventArgs
    {
        public SmartPartActivationEventArgs(SmartPartActivationTrigger trigger)
        {
            Trigger = trigger;
        }

        public SmartPartActivationTrigger Trigger { get; private set; }
    }

    /// <summary>
    /// Passed to <see cref="ISmartPartActivation.Deactivated"/>.
    /// </summary>
    public class SmartPartDeactivationEventArgs : EventArgs
    {
        public SmartPartDeactivationEventArgs(SmartPartActivationTrigger trigger)
        {
            Trigger = trigger;
        }

        public SmartPartActivationTrigger Trigger { get; private set; }
    }
}
