using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.Events;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// Contains all informations for the different HelpLinks of an Object
  /// </summary>
  /// <see cref="HelpLinkRef"/>
  public sealed class HelpInfo : IHelpInfo
  {
    #region Events
    /// <summary>
    /// This gets called when the contents of the object is changed.
    /// </summary>
    public event EventHandler<HelpInfoChangeEventArgs> HelpInfoChanged;
    #endregion
    #region Variables

    string key;
    /// <summary>
    /// Stays null until the first insert, so HelpLinkRefs and ContextHelpLinkRef must handle a
    /// missing list.
    /// </summary>
    List<IHelpLinkRef> helpLinkRefs;
    IHelpDataHandler parent;

    #endregion

    #region Properties

    /// <summary>
    /// Key of the HelpInfo
    /// </summary>
    public string Key
    {
      get
      {
        return key;
      }
      set
      {
        key = value;
      }
    }

    /// <summary>
    /// Both-Directional-Relationship to parent DataHandler, the one that created this 
    /// structure.
    /// </summary>
    public IHelpDataHandler Parent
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
    /// Returns the HelpLinkRef that is flagged as ContextHelp.
    /// If such a HelpLinkRef doesn't exist, the first HelpLinkRef of the HelpInfo (that is valid,
    /// implying HelpLink != null). If there is no valid HelpLinkRef, return NULL.
    /// </remarks>
    /// <returns>the found link ref or NULL if none is found.</returns>
    public IHelpLinkRef ContextHelpLinkRef
    {
      get
      {
        // First pass looks for a ref flagged as context help. IsContextHelp is also false when the
        // ref's HelpLink is null, so an inactive ref is never chosen here.
        IHelpLinkRef result = null;
        // search for IsContextHelp
        if (result == null && helpLinkRefs != null)
        {
          foreach (IHelpLinkRef helpLinkRef in helpLinkRefs)
          {
            if (helpLinkRef.IsContextHelp)
            {
              result = helpLinkRef;
              break;
            }
          }
        }
        // no IsContextHelp found, get first valid helpLink
        if (result == null && helpLinkRefs != null && helpLinkRefs.Count > 0)
        {
          // Fallback: the first ref whose state-dependent HelpLink is not null. Example: refs [A
          // (inactive), B] with no context flag gives B.
          foreach (IHelpLinkRef helpLinkRef in helpLinkRefs)
          {
            if (helpLinkRef.HelpLink != null)
            {
              result = helpLinkRef;
              break;
            }
          }
        }
        if (result != null)
        {
          return result;
        }
        return null;
      }
    }

    /// <summary>
    /// Container of HelpLinkRefs. If there are no HelpLinkRefs a NULL-Reference is 
    /// returned.
    /// </summary>
    public ReadOnlyCollection<IHelpLinkRef> HelpLinkRefs
    {
      get
      {
        if (helpLinkRefs == null)
        {
          return null;
        }
        // A new read-only wrapper on each call; it still reflects later inserts and removes.
        return new ReadOnlyCollection<IHelpLinkRef>(helpLinkRefs);
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// HelpInfo Constructor.
    /// </summary>
    /// <param name="parent">Help Helper that contains the HelpInfo</param>
    /// <param name="key">Key of the help info (constructed by MicroKernel.GenerateObjectKey)</param>
    public HelpInfo(IHelpDataHandler parent, string key)
    {
      this.parent = parent;
      this.key = key;
    }

    /// <summary>
    /// HelpInfo Constructor.
    /// </summary>
    public HelpInfo()
    {
    }
    #endregion

    #region Methods

    /// <summary>
    /// Creates a new HelpState for the last position in the Collection.
    /// </summary>
    /// <param name="helpLink">defines the association to a HelpLink.</param>
    /// <param name="presentationRef">XPath-Expression to the section in the WPM, for remote anchor</param>
    /// <param name="isContextHelp">Is this HelpLink used as default anchor</param>
    /// <param name="isHelpPanel">Should this HelpLink be displayed in the help panel</param>
    /// <returns>HelpLinkRef that was added to the list</returns>
    public IHelpLinkRef AppendNewHelpLinkRef(IHelpLink helpLink, string presentationRef, bool isContextHelp, bool isHelpPanel)
    {
      // An index of -1 means append; InsertHelpLinkRef treats any negative index as Add.
      return InsertNewHelpLinkRef(helpLink, -1, presentationRef, isContextHelp, isHelpPanel);
    }

    /// <summary>
    /// Creates a new HelpState at the previously specified position in the Collection.
    /// </summary>
    /// <param name="helpLink">defines the association to a HelpLink.</param>
    /// <param name="index">Position where to add the HelpLinkRef. If it is null it will overbook the Collection.</param>
    /// <param name="presentationRef">XPath-Expression to the section in the WPM, for remote anchor</param>
    /// <param name="isContextHelp">Is this HelpLink used as default anchor</param>
    /// <param name="isHelpPanel">Should this HelpLink be displayed in the help panel</param>
    /// <returns>HelpLinkRef that was added to the list</returns>
    public IHelpLinkRef InsertNewHelpLinkRef(IHelpLink helpLink, int index, string presentationRef, bool isContextHelp, bool isHelpPanel)
    {
      // The new ref is parented to this HelpInfo.
      IHelpLinkRef helpLinkRef = new HelpLinkRef(this, helpLink, presentationRef, isContextHelp, isHelpPanel);
      InsertHelpLinkRef(helpLinkRef, index);
      return helpLinkRef;
    }

    /// <summary>
    /// Appends a HelpLinkRef at the end of the HelpLinkRefs Collection.
    /// </summary>
    /// <param name="appendObject">IHelpLinkRef to append.</param>
    [ContractAnnotation("appendObject:null => halt")]
    public void AppendHelpLinkRef([NotNull] IHelpLinkRef appendObject)
    {
      InsertHelpLinkRef(appendObject, -1);
    }

    /// <summary>
    /// Insert at a specific position a HelpLinkRef into the HelpLinkRefs Collection.
    /// </summary>
    /// <param name="insertObject">IHelpLinkRef to insert.</param>
    /// <param name="index">Position where to add the HelpLinkRef. If it is null it will overbook the Collection.</param>
    [ContractAnnotation("insertObject:null => halt")]
    public void InsertHelpLinkRef([NotNull] IHelpLinkRef insertObject, int index)
    {
      Guard.ArgumentNotNull(insertObject, "insertObject");
      if (helpLinkRefs == null)
      {
        helpLinkRefs = new List<IHelpLinkRef>();
      }
      // Duplicates are ignored with only a trace entry, so no change event is raised for them.
      if (!helpLinkRefs.Contains(insertObject))
      {
        HelpInfo oldHelpInfo = null;
        // The snapshot is only taken when someone is subscribed; it must be taken before the list
        // changes so it holds the old state.
        if (HelpInfoChanged != null)
        {
          oldHelpInfo = GetDeepCopy(this);
        }

        if (index >= 0)
        {
          if (insertObject.Key != null)
          {
            Tracer.Write(Level.Verbose, HelpNamespace.TraceCategory,
              "HelpInfo.InsertHelpLinkRef: HelpLinkRef ={0} to insert.", insertObject.Key);
          }
          // A non-negative index above Count makes List.Insert throw.
          helpLinkRefs.Insert(index, insertObject);
        }
        else
        {
          if (insertObject.Key != null)
          {
            Tracer.Write(Level.Verbose, HelpNamespace.TraceCategory,
              "HelpInfo.InsertHelpLinkRef: HelpLinkRef ={0} to add.", insertObject.Key);
          }
          helpLinkRefs.Add(insertObject);
        }

        if (HelpInfoChanged != null)
        {
          // Both arguments are copies, so handlers can compare the old and new lists without
          // seeing later changes.
          HelpInfoChanged(this, new HelpInfoChangeEventArgs(oldHelpInfo, GetDeepCopy(this)));
        }
      }
      else
      {
        if (insertObject.Key != null)
        {
          Tracer.Write(Level.Information, HelpNamespace.TraceCategory,
            "HelpInfo.InsertHelpLinkRef: HelpLinkRef ={0} allready exists.", insertObject.Key);
        }
      }
    }

    /// <summary>
    /// Remove a specific HelpLinkRef from the HelpLinkRefs Collection
    /// </summary>
    /// <param name="removeObject">the object to remove from the collection. It must not be NULL.</param>
    public void RemoveHelpLinkRef(IHelpLinkRef removeObject)
    {
      Guard.ArgumentNotNull(removeObject, "removeObject");
      // A missing ref, or no list yet, only writes a warning trace and raises no event.
      if ((helpLinkRefs != null) && (helpLinkRefs.Contains(removeObject)))
      {
        HelpInfo oldHelpInfo = null;
        if (HelpInfoChanged != null)
        {
          oldHelpInfo = GetDeepCopy(this);
        }

        if (removeObject.Key != null)
        {
          Tracer.Write(Level.Verbose, HelpNamespace.TraceCategory,
            "HelpInfo.InsertHelpLinkRef: HelpLinkRef ={0} to remove.", removeObject.Key);
        }
        helpLinkRefs.Remove(removeObject);

        if (HelpInfoChanged != null)
        {
          HelpInfoChanged(this, new HelpInfoChangeEventArgs(oldHelpInfo, GetDeepCopy(this)));
        }
      }
      else
      {
        Tracer.Write(Level.Warning, HelpNamespace.TraceCategory,
          "RemoveHelpLinkRef: HelpLinkRef ={0} not in container.", removeObject.ToString());
      }
    }

    /// <summary>
    /// Does a deep copy with the contents of a HelpInfo
    /// </summary>
    /// <param name="helpInfo">Source HelpInfo for the copy</param>
    /// <returns>HelpInfo Object with deep copy of the given HelpInfo</returns>
    static HelpInfo GetDeepCopy(HelpInfo helpInfo)
    {
      // Only the list is copied; the refs and Parent are shared with the source.
      HelpInfo tmpHelpInfo = helpInfo.MemberwiseClone() as HelpInfo;
      // Callers in this class only reach this after the list exists; a null list here would make
      // the List constructor throw.
      tmpHelpInfo.helpLinkRefs = new List<IHelpLinkRef>(helpInfo.helpLinkRefs);
      return tmpHelpInfo;
    }

    /// <summary>
    /// Returns HelpLinkRef defined by LinkRefKey
    /// </summary>
    /// <param name="linkRefKey">ReferenceKey to the HelpLinkRef</param>
    /// <returns>HelpLinkRef that was referenced by the LinkRef or null if there is no LinkRef with this name</returns>
    public IHelpLinkRef GetHelpLinkRef(string linkRefKey)
    {
      Guard.ArgumentNotNullOrEmptyString(linkRefKey, "linkRefKey");
      
      if (helpLinkRefs == null)
      {
        return null;
      }

      // A stored ref with a null Key never matches; returns the first match or null.
      return helpLinkRefs.Find(elem => string.Equals(elem.Key, linkRefKey));
    }

    #endregion
  }
}
