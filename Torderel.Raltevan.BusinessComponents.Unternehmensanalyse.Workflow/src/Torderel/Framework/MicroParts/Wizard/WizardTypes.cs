using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.MicroParts.Wizard
{
    /// <summary>How a wizard is shown and may be walked through.</summary>
    public enum WizardMode
    {
        Standard,
        Linear,
        Config,
        Configuration,
        Newer,
        ModalEnableHelp,
        StepMode,
        WizardPage
    }

    /// <summary>State of a wizard step; Disabled, Hidden and Invisible steps cannot be chosen.</summary>
    public enum WizardNodeState
    {
        Cold,
        Allowed,
        Enabled,
        Normal,
        Selectable,
        Visited,
        InComplete,
        NE_BACK,
        NE_NORMAL,
        Disabled,
        Hidden,
        Invisible
    }

    /// <summary>A step of a wizard: its page (smart part), texts and sub-steps.</summary>
    public class WizardNode
    {
        private readonly List<WizardNode> children = new List<WizardNode>();

        public WizardNode(string key, string text, ISmartPart smartPart, string infoText, WizardNodeState state)
        {
            Key = key;
            Text = text;
            SmartPart = smartPart;
            InfoText = infoText;
            State = state;
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public ISmartPart SmartPart { get; private set; }
        public string InfoText { get; set; }
        public WizardNodeState State { get; set; }
        public WizardNode Parent { get; private set; }
        public IList<WizardNode> Children { get { return children.AsReadOnly(); } }

        /// <summary>True when the step may be chosen.</summary>
        public bool IsSelectable
        {
            get { return State != WizardNodeState.Disabled && State != WizardNodeState.Hidden && State != WizardNodeState.Invisible; }
        }

        /// <summary>Any object the caller keeps with the step.</summary>
        public object Tag { get; set; }

        public WizardNode AddNode(string key, string text, ISmartPart smartPart, string infoText, WizardNodeState state = WizardNodeState.Enabled, object tag = null)
        {
            var node = new WizardNode(key, text, smartPart, infoText, state) { Parent = this, Tag = tag };
            children.Add(node);
            return node;
        }

        public override string ToString()
        {
            return Text ?? Key;
        }
    }

    /// <summary>A change of step (or finishing, cancelling, asking for help) that handlers may cancel.</summary>
    public class WizardCancelSelectionEventArgs : CancelEventArgs
    {
        public WizardCancelSelectionEventArgs(WizardNode currentNode, WizardNode nodeToSelect)
        {
            CurrentNode = currentNode;
            NodeToSelect = nodeToSelect;
        }

        public WizardNode CurrentNode { get; private set; }
        public WizardNode NodeToSelect { get; private set; }
    }

    /// <summary>
    /// The wizard MicroPart: a dialog with the steps on the left and the current step's page on the
    /// right; Back/Next walk the selectable steps, Finish and Cancel end it.
    /// </summary>
    public interface IWizardWorkItem
    {
        WizardMode Mode { get; set; }
        string Title { get; set; }
        int InfoTextHeight { get; set; }
        bool ShowEndPage { get; set; }
        bool ShowStartPage { get; set; }
        bool ShowHelpButton { get; set; }
        bool ShowInTaskbar { get; set; }
        bool UserButtonVisible { get; set; }
        bool UserButtonEnabled { get; set; }
        string UserButtonText { get; set; }
        WizardNode CurrentNode { get; }

        event EventHandler<WizardCancelSelectionEventArgs> StepSelected;
        event EventHandler<WizardCancelSelectionEventArgs> WizardFinishing;
        event EventHandler WizardFinished;
        event EventHandler<WizardCancelSelectionEventArgs> WizardCanceled;
        event EventHandler<WizardCancelSelectionEventArgs> HelpRequested;
        event EventHandler<WizardCancelSelectionEventArgs> UserButtonClicked;

        /// <summary>Adds a step; <paramref name="tag"/> is kept with it for the caller.</summary>
        WizardNode AddNode(string key, string text, ISmartPart smartPart, string infoText, WizardNodeState state = WizardNodeState.Enabled, object tag = null);
        void ClearNodes();
        void UpdateTree(WizardNode node);
        void SelectStep(WizardNode node);

        /// <summary>Shows the wizard (modal) on its first selectable step; returns when it ends.</summary>
        void RunWizard();
    }
}
