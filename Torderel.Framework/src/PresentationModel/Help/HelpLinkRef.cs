using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.Services;
using Torderel.Framework.Services;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// HelpLinkRef is a Reference to a HelpLink. When there are associated HelpStates, it currently
  /// or previously had to be the one with the highest priority currently, which will result into 
  /// changing the current HelpLink. 
  /// </summary>
  /// <see cref="HelpInfo"/>
  /// <see cref="IHelpStateHandler"/>
  public sealed class HelpLinkRef : IHelpLinkRef, IKeyedObject, IBuilderAware
  {
    #region Variables

    IList<IHelpStateLinkRef> helpStateLinkRefs;

    IList<IHelpStateCondition> helpStateConditions;

    IHelpLink helpLink;

    string key;

    string presentationRef;

    private bool isContextHelp;

    private bool isHelpPanel;

    IHelpInfo parent;

    /// <summary>
    /// Key is taken from the link once, here; changing the link later does not update it, but
    /// OnBuiltUp overwrites it.
    /// </summary>
    [InjectionConstructor]
    public HelpLinkRef(IHelpInfo parent, [NotNull] IHelpLink helpLink, string presentationRef, bool isContextHelp, bool isHelpPanel)
    {
      // The parameterless constructor skips this check, so helpLink can be null on objects built
      // that way.
      Guard.ArgumentNotNull(helpLink, "helpLink");

      this.parent = parent;
      this.helpLink = helpLink;
      this.presentationRef = presentationRef;
      this.isContextHelp = isContextHelp;
      this.isHelpPanel = isHelpPanel;
      key = helpLink.Key;
    }

    #endregion

    #region Implementations

    #region IHelpLinkRef

    // Read only ParentInterface
    IHelpInfo IHelpLinkRef.Parent
    {
      get
      {
        return Parent;
      }
    }

    // Readonly
    IHelpLink IHelpLinkRef.HelpLinkWithoutState
    {
      get
      {
        return HelpLinkWithoutState ;
      }
    }

    // Readonly
    IHelpLink IHelpLinkRef.HelpLink
    {
      get
      {
        return (HelpLink);
      }
    }

    // Readonly
    string IHelpLinkRef.PresentationRef
    {
      get
      {
        return presentationRef;
      }
    }

    // Readonly
    bool IHelpLinkRef.IsContextHelp
    {
      get
      {
        return IsContextHelp;
      }
    }

    // Readonly
    bool IHelpLinkRef.IsHelpPanel
    {
      get
      {
        return IsHelpPanel;
      }
    }


    // Readonly
    ReadOnlyCollection<IHelpStateLinkRef> IHelpLinkRef.HelpStateLinkRefs
    {
      get
      {
        return HelpStateLinkRefs;
      }
    }

    // Readonly
    ReadOnlyCollection<IHelpStateCondition> IHelpLinkRef.HelpStateConditions
    {
      get
      {
        return HelpStateConditions;
      }
    }

    // Create a new HelpStateLinkRef at the end of HelpStateLinkRefs
    IHelpStateLinkRef IHelpLinkRef.AppendNewHelpStateLinkRef(
      HelpState helpState, string helpStateKey, object helpStateValue, IHelpLink helpStateLink)
    {
      return AppendNewHelpStateLinkRef(helpState, helpStateKey, helpStateValue, helpStateLink);
    }

    // Remove a HelpStateLinkRef from HelpStateLinkRefs
    void IHelpLinkRef.RemoveHelpStateLinkRef(IHelpStateLinkRef removeObject)
    {
      RemoveHelpStateLinkRef(removeObject);
    }

    // Create a new HelpStateCondition at the end of HelpStateConditions
    IHelpStateCondition IHelpLinkRef.AppendNewHelpStateCondition(
      HelpState helpState, string helpStateKey, object helpStateValue, CompareOperator compareOperator)
    {
      return AppendNewHelpStateCondition(helpState, helpStateKey, helpStateValue, compareOperator);
    }

    // Remove a HelpStateCondition from HelpStateConditions
    void IHelpLinkRef.RemoveHelpStateCondition(IHelpStateCondition removeObject)
    {
      RemoveHelpStateCondition(removeObject);
    }

    #endregion

    #endregion

    #region Properties

    /// <summary>
    /// Parent of the class
    /// </summary>
    public IHelpInfo Parent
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

    /// <remarks>
    /// Access to the HelpLink without checking the State (Ignoring a valid HelpStateInfo).<br></br>
    /// <para>WARNING: 
    /// To be used only by some specific HelpHandlers not using State but implementing 
    /// IHelpStateHandler manually. Else use the property HelpLink.</para></remarks>
    public IHelpLink HelpLinkWithoutState
    {
      set
      {
        helpLink = value;
      }
      get
      {
        return helpLink;
      }
    }

    /// <remarks>This method also does the following:
    /// If a HelpLinkRef has a HelpState and if this HelpState is not active a NULL-Reference
    /// is returned. Furthermore, if a HelpLinkRef has a HelpStateInfo with highest current priority 
    /// the a Reference to a HelpLink in this HelpLinkRef is returned.</remarks>
    public IHelpLink HelpLink
    {
      set
      {
        helpLink = value;
      }
      get
      {
        IHelpLink result = null;
        // At first the LinkRef itself may be the Condition.
        if (helpStateConditions != null)
        {
          // All conditions must hold. An empty list leaves this false, so an empty, non-null
          // condition list hides the link.
          bool helpCondition = false;
          foreach (IHelpStateCondition helpStateCondition in helpStateConditions)
          {
            if (helpStateCondition.IsHelpCondition)
            {
              helpCondition = true;
            }
            else
            {
              helpCondition = false;
              break;
            }
          }
          // Once conditions exist, state link refs are never consulted.
          if (helpCondition)
          {
            result = helpLink;
          }
        }
        else
        {
          // No Condition -> perhaps a HelpState is characterize Information is available.
          if (helpStateLinkRefs != null)
          {
            // The first active state ref wins, so the list order sets priority.
            foreach (IHelpStateLinkRef helpStateLinkRef in helpStateLinkRefs)
            {
              if (helpStateLinkRef.IsHelpStateActive)
              {
                // If the active state ref's HelpLink is null, the base link below is used instead.
                result = helpStateLinkRef.HelpLink;
                break;
              }
            }
          }

          // if there is no state linkref try standard
          if (result == null)
          {
            result = helpLink;
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Is the Anchor in wpm-file. XPath-Expression to the section in the WPM.
    /// </summary>
    public string PresentationRef
    {
      get
      {
        return presentationRef;
      }
      set
      {
        presentationRef = value;
      }
    }

    /// <summary>
    /// Should this HelpLink be used as ContextHelp (default help)
    /// without referencing on CommandId
    /// </summary>
    public bool IsContextHelp
    {
      get
      {
        // Depends on the state-dependent HelpLink, so a ref whose conditions fail is never treated
        // as context help.
        return HelpLink != null && isContextHelp;
      }
      set
      {
        isContextHelp = value;
      }
    }

    /// <summary>
    /// Should this HelpLink be used be shown in help panel
    /// </summary>
    public bool IsHelpPanel
    {
      get
      {
        return isHelpPanel;
      }
      set
      {
        isHelpPanel = value;
      }
    }

    /// <summary>
    /// Container of HelpStateLinkRefs. If there are no HelpStateLinkRefs a NULL-Reference is 
    /// returned.
    /// </summary>
    [CanBeNull]
    public ReadOnlyCollection<IHelpStateLinkRef> HelpStateLinkRefs
    {
      get
      {
        if (helpStateLinkRefs != null)
        {
          return new ReadOnlyCollection<IHelpStateLinkRef>(helpStateLinkRefs);
        }
        return null;
      }
      set
      {
        // The list is stored as given, not copied; the caller's later edits are visible here.
        helpStateLinkRefs = value;
      }
    }

    /// <summary>
    /// Container of HelpStateConditions. If there are no HelpStateConditions a NULL-Reference is 
    /// returned.
    /// </summary>
    [CanBeNull]
    public ReadOnlyCollection<IHelpStateCondition> HelpStateConditions
    {
      get
      {
        if (helpStateConditions != null)
        {
          return new ReadOnlyCollection<IHelpStateCondition>(helpStateConditions);
        }
        return null;
      }
      set
      {
        helpStateConditions = value;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    ///  Default constructor for unsychronized XML readers to get valid objects.
    /// </summary>
    public HelpLinkRef()
    {
    }

    #endregion

    #region Methods

    /// <summary>
    /// Creates a new HelpStateLinkRef for the last position in the Collection.
    /// </summary>
    /// <param name="helpState">ContainerObject for the State</param>
    /// <param name="helpStateKey">Key of the Statevariable which should be checked</param>
    /// <param name="helpStateValue">ContainerObject for the State</param>
    /// <param name="helpStateLink">defines the association to a HelpLink.</param>
    /// <returns>HelpStateLinkRef that was added to the list</returns>
    public IHelpStateLinkRef AppendNewHelpStateLinkRef(HelpState helpState, string helpStateKey, object helpStateValue, IHelpLink helpStateLink)
    {
      IHelpStateLinkRef helpStateLinkRef = new HelpStateLinkRef(this, helpState, helpStateKey, helpStateValue, helpStateLink);
      if (helpStateLinkRefs == null)
      {
        helpStateLinkRefs = new List<IHelpStateLinkRef>();
      }
      helpStateLinkRefs.Add(helpStateLinkRef);
      return helpStateLinkRef;
    }

    /// <summary>
    /// Appends a HelpStateLinkRef at the end of the Collection.
    /// </summary>
    /// <param name="appendObject">HelpStateLinkRef that has to be appended</param>
    public void AppendStateLinkRef(IHelpStateLinkRef appendObject)
    {
      if (helpStateLinkRefs == null)
      {
        helpStateLinkRefs = new List<IHelpStateLinkRef>();
      }
      // Duplicates are traced and skipped; a null argument is not rejected and will be appended
      // the first time.
      if (!helpStateLinkRefs.Contains(appendObject))
      {
        helpStateLinkRefs.Add(appendObject);
      }
      else
      {
        Tracer.Write(Diagnostics.Level.Warning, HelpNamespace.TraceCategory,
          "AppendHelpStateLinkRef: HelpStateLinkRef ={0} already exists.", ( ( appendObject == null) ? "NULL" : appendObject.ToString() ) );
      }    
    }

    /// <summary>
    /// Remove a specific HelpStateLinkRef from the HelpStateLinkRefs Collection
    /// </summary>
    /// <param name="removeObject">the object to remove from the collection</param>
    public void RemoveHelpStateLinkRef(IHelpStateLinkRef removeObject)
    {
      if (helpStateLinkRefs != null && helpStateLinkRefs.Contains(removeObject))
      {
        helpStateLinkRefs.Remove(removeObject);
      }
    }

    /// <summary>
    /// Creates a new HelpStateCondition for the last position in the Collection.
    /// </summary>
    /// <param name="helpState">ContainerObject for the State</param>
    /// <param name="helpStateKey">Key of the Statevariable which should be checked</param>
    /// <param name="helpStateValue">ContainerObject for the State</param>
    /// <param name="compareOperator">CompareOperator for the HelpStateCondition.</param>
    /// <returns>HelpStateCondition that was added to the List</returns>
    public IHelpStateCondition AppendNewHelpStateCondition(HelpState helpState, string helpStateKey, object helpStateValue, CompareOperator compareOperator)
    {
      IHelpStateCondition helpStateCondition = new HelpStateCondition(this, helpState, helpStateKey, helpStateValue, compareOperator);
      if (helpStateConditions == null)
      {
        helpStateConditions = new List<IHelpStateCondition>();
      }
      helpStateConditions.Add(helpStateCondition);
      return helpStateCondition;
    }

    /// <summary>
    /// Appends a HelpStateCondition at the end of the Collection.
    /// </summary>
    /// <param name="appendObject">HelpStateCondition that has to be appended</param>
    public void AppendStateCondition(IHelpStateCondition appendObject)
    {
      if (helpStateConditions == null)
      {
        helpStateConditions = new List<IHelpStateCondition>();
      }
      if (!helpStateConditions.Contains(appendObject))
      {
        helpStateConditions.Add(appendObject);
      }
      else
      {
        Tracer.Write(Diagnostics.Level.Warning, HelpNamespace.TraceCategory,
          "AppendHelpStateCondition: HelpStateCondition ={0} already exists.", ( ( appendObject == null) ? "NULL" : appendObject.ToString() ) );
      }    
    }

    /// <summary>
    /// Remove a specific HelpStateCondition from the HelpStateCondition Collection
    /// </summary>
    /// <param name="removeObject">the object to remove from the collection</param>
    public void RemoveHelpStateCondition(IHelpStateCondition removeObject)
    {
      if (helpStateConditions != null && helpStateConditions.Contains(removeObject))
      {
        helpStateConditions.Remove(removeObject);
      }
    }
    #endregion
    #region IKeyedObject

    public string Key
    {
      get { return key; }
    }

    #endregion
    #region IBuilderAware

    public void OnBuiltUp(string id)
    {
      // The builder id replaces the key taken from the help link.
      key = id;
    }

    public void OnTearingDown()
    {
    }

    #endregion

  }
}
