using System;

using Torderel.VGS.Core;

#pragma warning disable 1591

namespace Torderel.VGS.RuleSets
{
    /// <summary>
    /// Rule-set input for a parent step whose state changed; the rules read the parent's new state
    /// and child's current state and write the child's result.
    /// </summary>
    public class ParentStepStateChange
    {
        #region statemachine

        public VGSCheckState ParentStepChangedState
        {
            get;
            set;
        }

        public VGSCheckState ChildStepActualState
        {
            get;  set;
        }

        public VGSCheckState ChildStepStateChangeResult
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Default-Konstruktor
        /// -1 wegen PoCo-Konformitaet nicht im Enum
        /// </summary>
        public ParentStepStateChange()
        {
            // -1 lies outside the enum and marks that no rule set a result, so callers can tell it
            // from a real state.
            this.ChildStepStateChangeResult = ((VGSCheckState)(-1));
        }
    }
}
