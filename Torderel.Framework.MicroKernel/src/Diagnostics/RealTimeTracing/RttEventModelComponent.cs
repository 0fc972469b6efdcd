namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Opcodes for the Event Model.
    /// </summary>
    internal abstract class RttEventModelComponent : RttMicrokernelApplication
    {
        /// <summary>
        /// Unused by the shown members; the component value passed on to every code is the literal
        /// in Create.
        /// </summary>
        private const RttMicrokernelApplication.Component COMPONENT = RttMicrokernelApplication.Component.EventModel;

        private enum Module
        {
            None = 0,
        }

        private RttEventModelComponent() { }

        /// <summary>
        /// Every event model code shares domain 3, value 35 and value 5; only the module and the
        /// running code tell them apart.
        /// </summary>
        private static OPCode Create(Module module, int code)
        {
            return new OPCode((OPDomain)3, 35, 5, (int)module, code);
        }

        /// <summary>
        /// Codes run 1 to 4 under one module, so each new code needs the next free number to stay
        /// unique.
        /// </summary>
        public static readonly OPCode FireEvent = Create(Module.None, 1);
        public static readonly OPCode CallEventHandlerOnPublisher = Create(Module.None, 2);
        public static readonly OPCode CallEventHandlerOnBackground = Create(Module.None, 3);
        public static readonly OPCode CallEventHandlerOnUserInterface = Create(Module.None, 4);
    }
}
