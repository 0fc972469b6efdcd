namespace Torderel.Framework.MicroParts.Wizard
{
  public enum WizardMode
  {
    Config,
    Configuration,
    Linear,
    ModalEnableHelp,
    Newer,
    Standard,
    StepMode,
    WizardPage
  }
  public enum WizardNodeState
  {
    Allowed,
    Cold,
    Disabled,
    Enabled,
    Hidden,
    InComplete,
    Invisible,
    NE_BACK,
    NE_NORMAL,
    Normal,
    Selectable,
    Visited
  }
}
