using System.Drawing;

namespace Torderel.Framework.PresentationModel.Help
{
 	/// <summary>
 	/// Class is used to exchange information for Help depending on Helpobject.
 	/// This object contains information about the Help-Position Phase and the F1 phase.
 	/// </summary>
 	public class HelpObjectInfo : IHelpObjectInfo 
    {
 		/// <summary>
 		/// Nullable position and flag distinguish "not supplied" from a real value, which the
 		/// one-argument constructor relies on.
 		/// </summary>
 		private readonly object helpObject;
		private readonly Point? mousePosition;
		private readonly bool? f1Help;

        /// <summary>
	    /// Constructor method for the HelpObjectInfo class that sets the Help-object, its position and a flag
        /// for the F1 help.
	    /// </summary>
	    /// <param name="helpObject">Object which is defined for Help.</param>
	    /// <param name="mousePosition">Actual mouse position during help request.</param>
	    /// <param name="f1Help">Is true if this request is called by an F1.</param>
	    public HelpObjectInfo(object helpObject, Point? mousePosition, bool? f1Help) 
        {
		    this.helpObject = helpObject;
		    this.mousePosition = mousePosition;
		    this.f1Help = f1Help;
	    }


        /// <summary>
        /// Constructor method for the HelpObjectInfo class that sets the Help-object.
        /// </summary>
        /// <param name="helpObject">Object which is defined for Help.</param>
        public HelpObjectInfo(object helpObject) 
        {
            // Position and F1 flag are left null to mark a request without mouse or key context.
            this.helpObject = helpObject;
            this.mousePosition = null;
            this.f1Help = null;
        }

	    /// <summary>
        /// Gets the Helpobject for this HelpRequest.
	    /// </summary>
	    public object HelpObject 
        {
		    get 
            {
			    return helpObject;
		    }
	    }

        /// <summary>
        /// Gets the current mouse position for this HelpRequest.
	    /// </summary>
	    public Point? MousePosition 
        {
		    get 
            {
			    return mousePosition;
		    }
	    }

        /// <summary>
        /// Gets the flag that indicates whether this is a F1Help request.
	    /// </summary>
	    public bool? F1Help 
        {
		    get 
            {
			    return f1Help;
		    }
	    }


        /// <summary>
        /// Through the interface a missing flag reads as false rather than null, unlike the public
        /// F1Help property.
        /// </summary>
        bool? IHelpObjectInfo.F1Help
        {
            get
            {
                return this.F1Help.GetValueOrDefault();
            }
        }

        object IHelpObjectInfo.HelpObject
        {
            get
            {
                return this.HelpObject;
            }
        }

        Point? IHelpObjectInfo.MousePosition
        {
            get
            {
                return this.MousePosition;
            }
        }

    }
}
