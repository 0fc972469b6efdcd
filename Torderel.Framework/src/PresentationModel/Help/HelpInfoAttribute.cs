using System;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// Class to define a HelpInfo on fields/properties of a Presenter
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
  public sealed class HelpInfoAttribute : Attribute
  {
    /// <summary>
    /// A constructor that omits the helpCommand argument leaves it false.
    /// </summary>
    readonly string helpId;

    readonly bool helpCommand;

    /// <summary>
    /// Get the HelpId
    /// </summary>
    public string HelpId
    {
      get
      {
        return helpId;
      }
    }

    /// <summary>
    /// Get the HelpCommand
    /// </summary>
    public bool HelpCommand
    {
      get
      {
        return helpCommand;
      }
    }

    /// <summary>
    /// Create a new Instance of HelpInfoAttribute
    /// </summary>
    /// <param name="helpId">HelpId of the Control</param>
    public HelpInfoAttribute(String helpId)
    {
      this.helpId = helpId;
    }

    /// <summary>
    /// Create a new Instance of HelpInfoAttribute
    /// </summary>
    /// <param name="helpId">HelpId of the Control</param>
    /// <param name="helpCommand">Is the Control a Help-Command item</param>
    public HelpInfoAttribute(String helpId, bool helpCommand)
    {
      this.helpId = helpId;
      this.helpCommand = helpCommand;
    }
  }
}
