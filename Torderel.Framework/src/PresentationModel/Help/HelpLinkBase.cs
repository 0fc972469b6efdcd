using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  ///	Base class for help links.
  /// </summary>
  public abstract class HelpLinkBase : IHelpLink
  {
    #region Constants

    /// <summary>
    /// Parameter name constant for adding the parent to the parameters of the help link
    /// </summary>
    public const string ParentParameter = "parent";

    /// <summary>
    /// Parameter name constant for adding the key to the parameters of the help link
    /// </summary>
    public const string KeyParameter = "key";

    /// <summary>
    /// Parameter name constant for adding the presentationRef to the parameters of the help link
    /// </summary>
    public const string PresentationRefParameter = "presentationRef";

    /// <summary>
    /// Parameter name constant for adding the basePresentationRef to the parameters of the help link
    /// </summary>
    public const string BasePresentationRefParameter = "basePresentationRef";

    /// <summary>
    /// Parameter name constant for adding the customProperties to the parameters of the help link
    /// </summary>
    public const string CustomParametersParameter = "customParameters";

    #region HtmlHelp

    /// <summary>
    /// Class name to execute html help direct via microkernel
    /// </summary>
    public const string HelpLinkHtmlHelp_TypeName = "Torderel.Framework.PresentationModel.Help.HelpLinkHtmlHelp";

    /// <summary>
    /// Parameter name constant for adding the helpKey to the parameters of the html help link
    /// </summary>
    public const string HelpLinkHtmlHelp_HelpKeyParameter = "helpKey";

    /// <summary>
    /// Parameter name constant for adding the helpCommand to the parameters of the html help link
    /// </summary>
    public const string HelpLinkHtmlHelp_HelpCommandParameter = "helpCommand";

    /// <summary>
    /// Parameter name constant for adding the helpFile to the parameters of the html help link
    /// </summary>
    public const string HelpLinkHtmlHelp_HelpFileParameter = "helpNamespace";

    /// <summary>
    /// Parameter name constant for adding the popupHelp to the parameters of the html help link
    /// </summary>
    public const string HelpLinkHtmlHelp_PopupHelpParameter = "helpString";

    /// <summary>
    /// Parameter name constant for adding the helpWindow to the parameters of the html help link
    /// </summary>
    public const string HelpLinkHtmlHelp_HelpWindowParameter = "helpWindow";

    #endregion

    #region Lexinform

    /// <summary>
    ///  Parameter name constant for adding the helpStamp to the parameters of the help link
    /// </summary>
    public const string HelpStampSystemParameter = "HelpStamp";

    /// <summary>
    ///  Parameter name constant for adding the anchor to the parameters of the help link
    /// </summary>
    public const string AnchorSystemParameter = "Anchor";

    /// <summary>
    ///  Parameter name constant for adding the fallbackPath to the parameters of the help link
    /// </summary>
    public const string FallbackPathSystemParameter = "LexinformFallbackPath";


    /// <summary>
    ///  Parameter name constant for adding the alternative fallback text to the parameters of the help link
    /// </summary>
    public const string AlternativeFallbackTextParameter = "LexinformFallbackText";

    /// <summary>
    ///  Parameter name constant for adding the fallbackPath to the parameters of the help link
    /// </summary>
    public const string LexinformFallbackPathParameter = "LexinformFallbackPathParameter";

    
    
    /// <summary>
    /// Class name to execute the lexinform help direct via microkernel
    /// </summary>
    public const string HelpLinkLexInform_TypeName = "Torderel.Framework.PresentationModel.Help.HelpLinkLexInform";

    /// <summary>
    /// Parameter name constant for adding the parameters to the parameters of the lexinform help link
    /// </summary>
    public const string HelpLinkLexInform_ParametersParameter = "parameters";
    #endregion

    #region action link
    /// <summary>
    /// ActionLink Classname constant
    /// </summary>
    public const string HelpLinkAction_TypeName = "Torderel.Framework.PresentationModel.Help.HelpLinkAction";

    /// <summary>
    /// Parameter name constant for adding the actionRef to the parameters of the action link
    /// </summary>
    public const string HelpLinkAction_ActionRefParameter = "actionRef";
    #endregion

    #region url link
    /// <summary>
    /// Url link Classname constant
    /// </summary>
    public const string HelpLinkUrl_TypeName = "Torderel.Framework.PresentationModel.Help.HelpLinkUrl";

    /// <summary>
    /// Parameter name constant for adding the url to the parameters of the url link
    /// </summary>
    public const string HelpLinkUrl_UrlParameter = "url";
    #endregion
    #region external programm link
    /// <summary>
    /// External program link Classname constant
    /// </summary>
    public const string HelpLinkExternProgram_TypeName = "Torderel.Framework.PresentationModel.Help.HelpLinkExternProgram";

    /// <summary>
    /// Parameter name constant for adding the file to the parameters of the external program link
    /// </summary>
    public const string HelpLinkExternProgram_FileParameter = "file";

    /// <summary>
    /// Parameter name constant for adding the directory to the parameters of the external program link
    /// </summary>
    public const string HelpLinkExternProgram_DirectoryParameter = "directory";

    /// <summary>
    /// Parameter name constant for adding the program parameters to the parameters of the external program link
    /// </summary>
    public const string HelpLinkExternProgram_ParametersParameter = "parameters";
    #endregion

    #endregion

    #region Variables
    private string key;
    private string presentationRef;
    private string basePresentationRef;
    private HelpCustomParameters customHelpParameters;
    private IHelpDataHandler parent;

    #endregion

    #region Events

    /// <summary>
    /// A private backing delegate, so only Execute can raise the event.
    /// </summary>
    private event EventHandler<System.ComponentModel.CancelEventArgs> onHelpLinkExecuting;

    /// <summary>
    /// This gets raised if the help link will be executed
    /// </summary>
    public event EventHandler<System.ComponentModel.CancelEventArgs>HelpLinkExecuting
    {
      add
      {
        onHelpLinkExecuting += value;
      }
      remove
      {
        onHelpLinkExecuting -= value;
      }//remove
    }
    #endregion

    #region Properties

    /// <summary>
    /// Property allows the access for the key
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
    /// Reference to the DataHandler containing the helplink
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

    /// <summary>
    /// Access to the presentation ref, a string bit that represents
    /// the id of the context where something referencing this object created
    /// this HelpInfo object. E.g. "/Step[@Id='SSelectCompany']"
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
    /// The basePresentationRef is the same as the PresentationRef an can be accessed via the same path.
    /// The only difference is, that the BasePresentationRef is not dependent on the current state
    /// of the wpm, so the system can always go back to find a wizard step in a wpm, even when there is 
    /// another wizard step active in the wizard.
    /// The UILib exclusively creates it from a view id or view node id of a wpm.
    /// </summary>
    public string BasePresentationRef
    {
      get
      {
        return basePresentationRef;
      }
      set
      {
        basePresentationRef = value;
      }
    }

    /// <summary>
    /// Returns the type of the HelpLink class used.
    /// </summary>
    /// <value>the type of this Instance</value>
    [NotNull]
    public Type HelpLinkType
    {
      get
      {
        return GetType();
      }
    }

    /// <summary>
    ///  Access to the Parameters dictionary to pass additional information to the handler
    /// </summary>
    protected IDictionary<string, object> CustomParameters
    {
      get
      {
        // Never null after the constructor; the setter also replaces the whole wrapper.
        return customHelpParameters.CustomParameterDictionary;
      }
      set
      {
        // The second argument differs from the constructor, which passes true; this setter passes
        // false.
        customHelpParameters = new HelpCustomParameters(value, false);
      }
    }

    /// <summary>
    /// Read only access to a list of CustomParameters
    /// </summary>
    [NotNull]
    public ReadOnlyDictionary<string, object> CustomParametersList
    {
      get
      {
        // A new read-only view on each call, wrapping the current dictionary.
        return new ReadOnlyDictionary<string, object>(CustomParameters);
      }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Constructor for HelpLinkBase
    /// </summary>
    /// <param name="parent">Helphandler that contains HelpLink</param>
    /// <param name="key">Key of the HelpLink</param>
    /// <param name="presentationRef">A XPath expression that identifies the Presentation Model object that requested the help link.</param>
    /// <param name="basePresentationRef">A XPath expression that identifies the Presentation Model object that requested the help link.
    /// This value is expected to be equal to presentationRef except that it does not change when changing the selected step of a wizard composite view</param>
    /// <param name="customParameters">Additional key value pairs to put into the parameters dictionary.</param>
    protected HelpLinkBase(IHelpDataHandler parent, string key, string presentationRef, string basePresentationRef, IDictionary<string, object> customParameters)
    {
      this.parent = parent;
      this.key = key;
      this.presentationRef = presentationRef;
      this.basePresentationRef = basePresentationRef;
      
      // A null argument still yields an empty parameter set, so CustomParameters never returns
      // null.
      if (customParameters != null)
      {
        customHelpParameters = new HelpCustomParameters(customParameters, true);
      }
      else
      {
        customHelpParameters = new HelpCustomParameters();
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Raises the HelpLinkExecuting event and reports whether the execution was cancelled
    /// </summary>
    /// <param name="helpObjectInfo">information about the help object</param>
    /// <returns>false if the execution was cancelled, otherwise true</returns>
    public virtual bool Execute(IHelpObjectInfo helpObjectInfo)
    {
      // With no subscribers Cancel stays false and execution proceeds.
      System.ComponentModel.CancelEventArgs cancelEventArgs = new System.ComponentModel.CancelEventArgs();
      if (onHelpLinkExecuting != null)
      {
        // Every subscriber gets the same arguments, so the last one to set Cancel wins.
        onHelpLinkExecuting(this, cancelEventArgs);
      }
      if (cancelEventArgs.Cancel)
      {
        return false;
      }
      return true;
    }
    #endregion

    #region Explicit Interface Implementation

    /// <summary>
    /// Implementation of Key property from IHelpLink interface
    /// </summary>
    string IHelpLink.Key
    {
      get
      {
        return Key;
      }
    }

    /// <summary>
    /// Implementation of Parent property from IHelpLink interface
    /// </summary>
    IHelpDataHandler IHelpLink.Parent
    {
      get
      {
        return Parent;
      }
    }

    /// <summary>
    /// Implementation of PresentationRef property from IHelpLink interface
    /// </summary>
    string IHelpLink.PresentationRef
    {
      get
      {
        return PresentationRef;
      }
    }

    /// <summary>
    /// Implementation of BasePresentationRef property from IHelpLink interface
    /// </summary>
    string IHelpLink.BasePresentationRef
    {
      get
      {
        return BasePresentationRef;
      }
    }

    /// <summary>
    /// Implementation of HelpLinkType property from IHelpLink interface
    /// </summary>
    Type IHelpLink.HelpLinkType
    {
      get
      {
        return HelpLinkType;
      }
    }

    /// <summary>
    /// Implementation of CustomParameters property from IHelpLink interface
    /// </summary>
    IDictionary<string, object> IHelpLink.CustomParameters
    {
      get
      {
        return CustomParameters;
      }
    }

    /// <summary>
    /// Execute the help system call
    /// </summary>
    /// <param name="helpObjectInfo">information about the help object</param>
    /// <returns>false if the execution was cancelled, otherwise true</returns>
    bool IHelpLink.Execute(IHelpObjectInfo helpObjectInfo)
    {
      // Dispatches through the virtual method, so overrides in derived classes also run through
      // the interface.
      return Execute(helpObjectInfo);
    }
    #endregion


  }
}
