using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Ixrenex.VVpro.Interface.RealTimeTracing
{
    /// <summary>
    /// Base of the tracing codes, building the hierarchy domain, application, component, module.
    /// </summary>
    public abstract class Wissensvermittlung : IOPCodeDefinition
    {
        protected enum Application
        {
            None = 0,
            /// <summary>
            /// The value 2 is also passed as the application number in
            /// WorkflowProgrammStart.Create.
            /// </summary>
            EUVorsteuerverguetung = 2
        }

        protected const OPDomain DOMAIN = OPDomain.Wissensvermittlung;
    }

    public abstract class EUVorsteuerverguetung : Wissensvermittlung
    {
        protected enum Component
        {
            None = 0,
            Business = 1,
            Data = 2,
            /// <summary>
            /// Workflow = 3 is also passed as the component number in Create.
            /// </summary>
            Workflow = 3
        }

        protected const Application APPLICATION = Application.EUVorsteuerverguetung;
    }

    public abstract class WorkflowComponent : EUVorsteuerverguetung
    {
        protected enum Module
        {
            None = 0,
            ProgrammStart = 1
        }

        protected const Component COMPONENT = Component.Workflow;
    }

    public sealed class WorkflowProgrammStart : WorkflowComponent
    {
        private const Module MODULE = Module.ProgrammStart;

        /// <summary>
        /// The numbers 2, 3 and 1 are written out and match APPLICATION, COMPONENT and MODULE. Keep
        /// them in step when the enums change.
        /// </summary>
        private static OPCode Create(int code, OPCodeTags tags = OPCodeTags.None)
        {
            return new OPCode(OPDomain.Wissensvermittlung, 2, 3, 1, code, tags);
        }
        /// <summary>
        /// The codes 1 to 5 must stay unique within this module.
        /// </summary>
        public static readonly OPCode MainWorkItemConstructor = Create(1);
        public static readonly OPCode LoadPlugIns = Create(2);
        public static readonly OPCode Main = Create(3);
        public static readonly OPCode Start = Create(4);
        public static readonly OPCode DbSize = Create(5);
   }
}
