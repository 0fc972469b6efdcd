using System.Drawing;


namespace Torderel.Framework.PresentationModel.Help
{
 	/// <summary>
 	/// Class is used to exchange data between HelpObjectAdapters and the HelpProviders.
 	/// This object contains information how to handle Help requests.
 	/// </summary>
	public class HelpProviderExtraInfo  
    {
        private readonly string popupText;
        /// <summary>
        /// Not nullable here, unlike HelpObjectInfo, so a position is always present.
        /// </summary>
        private readonly Point mousePosition;
        private readonly bool f1Help;
		/// <summary>
		/// The command that started the request, kept so providers can act on it after it is turned
		/// into this info.
		/// </summary>
		private readonly ContextHelpCommand originalCommand;
		private readonly object originalData;


	    /// <param name="popupText">The popup content.</param>
		/// <param name="mousePosition">The current mouse position.</param>
		/// <param name="orgCommand">The context help command.</param>
		/// <param name="f1Help">Is true if this request is called by an F1.</param>
		/// <param name="data">The original data object.</param>
	    public HelpProviderExtraInfo(string popupText, Point mousePosition, ContextHelpCommand orgCommand, bool f1Help, object data) 
        {
		    this.mousePosition = mousePosition;
		    this.f1Help = f1Help;
		    this.popupText = popupText;
		    this.originalCommand = orgCommand;
		    this.originalData = data;
	    }

	    /// <summary>
	    /// Gets the popup content.
	    /// </summary>
	    public string PopupText 
        {
		    get 
            {
			    return popupText;
		    }
	    }

	    /// <summary>
	    /// Gets the current mouse position.
	    /// </summary>
	    public Point MousePosition 
        {
		    get 
            {
			    return mousePosition;
		    }
	    }

 	    /// <summary>
 	    /// Gets the flag that indicates whether this is an F1 help request.
 	    /// </summary>
 	    public bool F1Help
        {
		    get 
            {
			    return f1Help;
		    }
	    }

        /// <summary>
        /// Gets the context help command.
        /// </summary>
        public ContextHelpCommand OriginalCommand
        {
            get
            {
                return originalCommand;
            }
        }

        /// <summary>
        /// gets the original data object.
        /// </summary>
        public object OriginalData
        {
            get
            {
                return originalData;
            }
        }
    }
}
