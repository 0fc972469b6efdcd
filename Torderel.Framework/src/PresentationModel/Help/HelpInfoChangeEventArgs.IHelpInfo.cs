using System;

namespace Torderel.Framework.PresentationModel.Help
{
 	/// <summary>
 	/// EventHandler-Argument-Class, used to signal an change of to a IHelpInfo
 	/// </summary>
	public class HelpInfoChangeEventArgs : EventArgs
    {
        private readonly IHelpInfo oldHelpInfo;
        private readonly IHelpInfo newHelpInfo;


	    /// <summary>
	    /// Either value may be null; nothing is checked.
	    /// </summary>
	    public HelpInfoChangeEventArgs(IHelpInfo oldHelpInfo, IHelpInfo newHelpInfo) 
        {
		    this.oldHelpInfo = oldHelpInfo;
		    this.newHelpInfo = newHelpInfo;
	    }

	    public IHelpInfo OldHelpInfo 
        {
		    get 
            {
			    return oldHelpInfo;
		    }
	    }

	    public IHelpInfo NewHelpInfo 
        {
		    get 
            {
			    return newHelpInfo;
		    }
	    }
    }
}
