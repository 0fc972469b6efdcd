using System;

using Torderel.Framework.MicroKernel;
using Torderel.Framework.PresentationModel.Events;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// Event arguments which are fired by Controls of the UILibraries 
  /// when a control is entered/leaved by the mouseposition
  /// </summary>
  public class HelpControlEventArgs : EventArgs
  {
    #region GlobalData

    /// <summary>
    /// Levels, where the event is fired from
    /// </summary>
    public enum ControlEventLevel
    {
      /// <summary>
      /// The event is fired on a application level
      /// </summary>
      Application,
      /// <summary>
      /// The event is fired on a view level
      /// </summary>
      View,
      /// <summary>
      /// The event is fired on a control level
      /// </summary>
      Control
    }

    /// <summary>
    /// What kind of event is fired
    /// </summary>
    public enum ControlEvent
    {
      /// <summary>
      /// mouse enters the control
      /// </summary>
      Entered,
      /// <summary>
      /// mouse leaves the control
      /// </summary>
      Left
    }
    #endregion

    #region Variables

    /// <summary>
    /// Set only by the constructors; a subscriber cannot redirect the help id.
    /// </summary>
    readonly private String controlHelpId;

    readonly private IHelpObjectAdapter helpObjectAdapter;

    readonly private ControlEventLevel eventLevel;

    /// <summary>
    /// Nullable so that arguments built without an event kind can be told apart: the three-argument
    /// constructor leaves it null.
    /// </summary>
    readonly ControlEvent? controlEvent;

    /// <summary>
    /// Not readonly: this is the one field a handler may change after the arguments are created,
    /// through the Delayable setter.
    /// </summary>
    bool delayable;

    #endregion

    #region Properties

    /// <summary>
    /// HelpId of the control
    /// </summary>
    public String ControlHelpId
    {
      get
      {
        return controlHelpId;
      }
    }

    /// <summary>
    /// Reference to the helpObjectAdapter
    /// </summary>
    public IHelpObjectAdapter HelpObjectAdapter
    {
      get
      {
        return helpObjectAdapter;
      }
    }

    /// <summary>
    /// Level of the event
    /// </summary>
    public ControlEventLevel EventLevel
    {
      get
      {
        return eventLevel;
      }
    }

    /// <summary>
    /// Type of the event
    /// </summary>
    public ControlEvent? Event
    {
      get
      {
        return controlEvent;
      }
    }

    /// <summary>
    /// flag, if the event can be handled delayed
    /// </summary>
    public bool Delayable
    {
      get
      {
        return delayable;
      }
      set
      {
        delayable = value;
      }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new instance of the HelpControlEventArgs class with the specified arguments.
    /// </summary>
    /// <param name="controlHelpId">HelpId of the control</param>
    /// <param name="helpObjectAdapter">reference of the helpObjectAdapter</param>
    /// <param name="eventLevel">level of events</param>
    /// <param name="controlEvent">Type of the event</param>
    public HelpControlEventArgs(String controlHelpId, IHelpObjectAdapter helpObjectAdapter, ControlEventLevel eventLevel, ControlEvent controlEvent)
      : this(controlHelpId, helpObjectAdapter, eventLevel, controlEvent, true)
    {
    }

    /// <summary>
    /// Creates a new instance of the HelpControlEventArgs class with the specified arguments.
    /// </summary>
    /// <param name="controlHelpId">HelpId of the control</param>
    /// <param name="helpObjectAdapter">reference of the helpObjectAdapter</param>
    /// <param name="eventLevel">level of events</param>
    /// <param name="controlEvent">Type of the event</param>
    /// <param name="delayable">flag, if the event can be handled delayed</param>
    public HelpControlEventArgs(String controlHelpId, IHelpObjectAdapter helpObjectAdapter, ControlEventLevel eventLevel, ControlEvent controlEvent, bool delayable)
    {
      // Every field is copied as given; null ids or adapters are not rejected here.
      this.controlHelpId = controlHelpId;
      this.helpObjectAdapter = helpObjectAdapter;
      this.eventLevel = eventLevel;
      this.controlEvent = controlEvent;
      this.delayable = delayable;
    }

    /// <summary>
    /// Creates a new instance of the HelpControlEventArgs class with the specified arguments.
    /// </summary>
    /// <param name="controlHelpId">HelpId of the control</param>
    /// <param name="helpObjectAdapter">reference of the helpObjectAdapter</param>
    /// <param name="eventLevel">level of events</param>
    public HelpControlEventArgs(String controlHelpId, IHelpObjectAdapter helpObjectAdapter, ControlEventLevel eventLevel)
    {
      this.controlHelpId = controlHelpId;
      this.helpObjectAdapter = helpObjectAdapter;
      this.eventLevel = eventLevel;
      // No event kind was given, so Event reports null rather than Entered, the enum's default
      // value.
      controlEvent = null;
      // Matches the four-argument overload, which also passes true.
      delayable = true;
    }

    /// <summary>
    /// Creates a new instance of the HelpControlEventArgs class.
    /// </summary>
    protected HelpControlEventArgs()
    {
    }
    #endregion
  }
}
