using System;

using Torderel.VGS.Core;

#pragma warning disable 1591

namespace Torderel.VGS.RuleSets
{
    /// <summary>
    /// Rule-set input for a child step whose state changed; the rules read the child's new state
    /// and parent's current state and write the parent's result.
    /// </summary>
    public class ChildStepStateChange
    {
        #region statemachine

        public VGSCheckState ChildStepChangedState
        { get; set; }

        public VGSCheckState ParentStepActualState
        {
            get;  set;
        }

        public VGSCheckState ParentStepStateChangeResult
        {
            get; set;
        } 

        #endregion

        /// <summary>
        /// Default-Konstruktor
        /// -1 wegen PoCo-Konformitaet nicht im Enum
        /// </summary>
        public ChildStepStateChange()
        {
            // -1 lies outside the enum and marks that no rule set a result.
            this.ParentStepStateChangeResult = (VGSCheckState)(-1);
        }
    }
}
