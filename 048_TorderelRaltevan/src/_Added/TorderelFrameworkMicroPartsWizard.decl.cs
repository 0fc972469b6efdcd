namespace Torderel.Framework.MicroParts.Wizard {
  public interface IWizardWorkItem
  {
    dynamic RunWizard(params dynamic[] args);
    dynamic Mode { get; set; }
    dynamic ShowEndPage { get; set; }
    dynamic ShowHelpButton { get; set; }
    dynamic ShowInTaskbar { get; set; }
    dynamic ShowStartPage { get; set; }
    dynamic UserButtonVisible { get; set; }
    dynamic UserButtonText { get; set; }
    dynamic UserButtonEnabled { get; set; }
    dynamic Title { get; set; }
    dynamic InfoTextHeight { get; set; }
    event System.EventHandler<WizardCancelSelectionEventArgs> HelpRequested;
    event System.EventHandler<WizardCancelSelectionEventArgs> StepSelected;
    event System.EventHandler<WizardCancelSelectionEventArgs> WizardCanceled;
    event System.EventHandler WizardFinished;
    event System.EventHandler<WizardCancelSelectionEventArgs> WizardFinishing;
    dynamic ClearNodes(params dynamic[] args);
    dynamic AddNode(params dynamic[] args);
    dynamic UpdateTree(params dynamic[] args);
    dynamic SelectStep(params dynamic[] args);
    event System.EventHandler<WizardCancelSelectionEventArgs> UserButtonClicked;
  }
  public class WizardCancelSelectionEventArgs : System.ComponentModel.CancelEventArgs
  {
    public dynamic CurrentNode { get; set; }
    public dynamic NodeToSelect { get; set; }
  }
  public class WizardNode
  {
    public dynamic State { get; set; }
    public dynamic AddNode(params dynamic[] args) { return null; }
  }
}
