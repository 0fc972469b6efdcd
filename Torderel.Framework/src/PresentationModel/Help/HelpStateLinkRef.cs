namespace Torderel.Framework.PresentationModel.Help
{
	public sealed class HelpStateLinkRef : IHelpStateLinkRef 
    {
        private HelpState helpState;
        private string helpStateKey;
        private object helpStateValue;
        private IHelpLink helpLink;
        private IHelpLinkRef parent;


		///<overloads>Initializes a new instance of the <see cref="HelpStateLinkRef"/> class.</overloads>
 	    /// <summary>
 	    /// Initializes a new instance of the <see cref="HelpStateLinkRef"/> with the specified arguments.
 	    /// </summary>
	    public HelpStateLinkRef(IHelpLinkRef parent, HelpState helpState, string helpStateKey, object helpStateValue, IHelpLink helpLink) 
        {
            this.parent = parent;
            this.helpState = helpState;
            this.helpStateKey = helpStateKey;
            this.helpStateValue = helpStateValue;
            this.helpLink = helpLink;

        }


        /// <summary>
        /// Leaves every field null; IsHelpStateActive throws until HelpState and HelpStateKey are
        /// set.
        /// </summary>
        public HelpStateLinkRef() 
        {
        }

	    IHelpLink IHelpStateLinkRef.HelpLink 
        {
		    get 
            {
			    return HelpLink;
		    }
	    }

	    IHelpLinkRef IHelpStateLinkRef.Parent 
        {
		    get 
            {
			    return Parent;
		    }
	    }

	    HelpState IHelpStateLinkRef.HelpState 
        {
		    get 
            {
			    return helpState;
		    }
	    }

	    string IHelpStateLinkRef.HelpStateKey 
        {
		    get 
            {
			    return HelpStateKey;
		    }
	    }

	    object IHelpStateLinkRef.HelpStateValue 
        {
		    get 
            {
			    return HelpStateValue;
		    }
	    }

        bool IHelpStateLinkRef.IsHelpStateActive {
		    get 
            {
			    return IsHelpStateActive;
		    }
	    }

        public IHelpLink HelpLink 
        {
            get 
            {
                return helpLink;
            }
            set 
            {
                helpLink = value;
            }
        }

        public IHelpLinkRef Parent 
        {
            get 
            {
                return parent;
            }
            set 
            {
                parent = value;
            }
        }

        public HelpState HelpState 
        {
            get 
            {
                return helpState;
            }
            set 
            {
                helpState = value;
            }
        }

        public string HelpStateKey 
        {
            get 
            {
                return helpStateKey;
            }
            set 
            {
                helpStateKey = value;
            }
        }

        public object HelpStateValue 
        {
            get 
            {
                return helpStateValue;
            }
            set 
            {
                helpStateValue = value;
            }
        }

        /// <summary>
        /// Compares the current state value for the key with the expected one; a null current value
        /// throws because Equals is called on it.
        /// </summary>
        public bool IsHelpStateActive
        {
            get
            {
                if ( this.helpState.State[this.helpStateKey].Equals(this.helpStateValue) )
                {
                    return true;
                }
                else 
                {
                    return false;
                }
            }
        }
    }
}
