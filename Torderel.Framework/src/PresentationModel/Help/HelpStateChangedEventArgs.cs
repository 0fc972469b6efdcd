using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.StateModel;

namespace Torderel.Framework.PresentationModel.Help
{
 	/// <summary>
 	/// EventHandler argument class used to register HelpState change events.
 	/// </summary>
	public class HelpStateChangedEventArgs : StateChangedEventArgs
    {
        private readonly HelpState helpState;


        /// <summary>
        /// State is guarded, but the HelpState built from it also receives stateKey unchanged,
        /// which may be null.
        /// </summary>
        public HelpStateChangedEventArgs([NotNull] State state, string stateKey, object newValue) 
            : base(stateKey, newValue)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(state, "state");

            this.helpState = new HelpState(state.ID, state, stateKey);
        }
		

		/// <summary>
		/// Event argument to indicate which StateKey has changed.
		/// </summary>
		public HelpStateChangedEventArgs(State state, string stateKey, object newValue, object oldValue)
            : base( stateKey, newValue , oldValue)
		{
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(state, "state");

            this.helpState = new HelpState(state.ID, state, stateKey);
        }

        /// <summary>
        /// Unlike the State overloads, the help state is not guarded, so a null argument makes the
        /// State property throw.
        /// </summary>
        public HelpStateChangedEventArgs(HelpState helpState, string stateKey, object newValue)
            : base(stateKey, newValue)
        {
            this.helpState = helpState;
        }

		/// <summary>
		/// Event argument to indicate which StateKey has changed.
		/// </summary>
        public HelpStateChangedEventArgs(HelpState helpState, string stateKey, object newValue, object oldValue)
            : base( stateKey, newValue , oldValue)
		{
            this.helpState = helpState;
        }

        /// <summary>
        /// Reads through the wrapped HelpState, so it throws if that is null.
        /// </summary>
        public State State 
        {
		    get 
            {
			    return helpState.State;
		    }
	    }

        [NotNull]
        public HelpState HelpState
        {
            get
            {
                return helpState;
            }
        }

	}
}
