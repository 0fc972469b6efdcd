using System;
using System.Globalization;
using Torderel.Framework.MicroKernel;
using System.Drawing;

namespace Torderel.Framework.PresentationModel.Help
{
    /// <summary>
    /// EventArgs für HelpEvents der ExtendedHelpProvider-Klasse 
    /// benutzt im Event ExtendedHelpRequest und ExtendedHelpRequested
    /// </summary>
    public class ExtendedHelpEventArgs : EventArgs
    {

        /// <summary>
        /// Konstruktor ExtendedHelpEventArgs 
        /// </summary>
        /// <param name="helpEventType">der Type des Events von HelpEventType</param>
        /// <param name="helpItem">das HelpObjekt</param>
        public ExtendedHelpEventArgs(HelpEventType helpEventType, Object helpItem)
        {
            this.helpEventType = helpEventType;
            this.helpItem = helpItem;
        }

        /// <summary>
        /// Konstruktor ExtendedHelpEventArgs 
        /// </summary>
        /// <param name="helpItem">das HelpObjekt</param>
        /// <param name="mousePos">die aktuelle MousePosition</param>
        /// <param name="handled">der aktuelle Handlingstatus</param>
        public ExtendedHelpEventArgs(Object helpItem, Point mousePos, bool handled)
        {
            // This constructor always marks the arguments as a help request; only the protected
            // constructor leaves the type Undefined.
            this.helpEventType = HelpEventType.HelpRequest;
            this.handled = handled;
            this.helpItem = helpItem;
            this.mousePos = mousePos;
        }

        /// <summary>
        /// Konstruktor ExtendedHelpEventArgs ohne Eventtyp
        /// </summary>
        protected ExtendedHelpEventArgs()
        {
            this.helpEventType = HelpEventType.Undefined;
        }

        /// <summary>
        /// das HelpObjekt
        /// </summary>
        public Object HelpObject
        {
          get
          {
            return helpItem;
          }
        }

        /// <summary>
        /// der aktuelle Handlingstatus
        /// </summary>
        public Boolean Handled
        {
          get
          {
            // The stored flag is reported for every event type; typed events take it from the
            // constructor.
            return handled;
          }
          set
          {
            // Handled can be written only on help requests and Undefined arguments. For a register
            // or support event the setter throws instead of storing the value.
            if (this.helpEventType != HelpEventType.Undefined && this.helpEventType != HelpEventType.HelpRequest)
            {
              throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                Properties.Resources.WrongPropertytype, helpEventType.ToString(), typeof(ExtendedHelpEventArgs).ToString()), "helpEventType");
            }
            handled = value;
          }
        }

        /// <summary>
        /// die MousePosition
        /// </summary>
        public Point MousePos
        {
            get
            {
                return mousePos;
            }
        }


        #region Privatedeklarations

        private readonly HelpEventType helpEventType;
        /// <summary>
        /// The only mutable field, and it is written only through the Handled setter.
        /// </summary>
        Boolean handled;
        private readonly Object helpItem;
        private readonly Point mousePos;

        #endregion

    }    
}
