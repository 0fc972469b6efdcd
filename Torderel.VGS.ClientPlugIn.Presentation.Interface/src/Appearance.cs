namespace Torderel.VGS.ClientPlugIn.Presentation.Interface
{
    /// <summary>
    /// Darstellungseigenschaften des Treeknotens, kann in IWpfController::GetAppearance
    /// geändert werden.
    /// </summary>
    public class Appearance
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Appearance()
        {
            // Default is expanded, so a node is shown open unless GetAppearance sets Expanded to
            // false; false keeps the tree view's current state rather than collapsing.
            Expanded = true;
        }

        /// <summary>
        /// Status expanded des Knotens, anfänglich static Expanded, bei true der Knoten ist anfänglich expanded,
        /// bei false wird der Expanded-Status des Treeviews beibehalten.
        /// </summary>
        public bool Expanded { get; set; }

        /// <summary>
        /// Gibt an, ob der Knoten markiert/selektiert ist,
        /// bei true ist der Knoten markiert und es wird ein SelectedChanged Event aufgerufen.
        /// es können mehrere Knoten markiert werden.
        /// </summary>
        public bool Selected { get; set; }
    }
}
