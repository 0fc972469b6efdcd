using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Documents;
using Torderel.VGS.ClientPlugIn.Presentation.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    /// <summary>
    /// Der komplette Druckauftrag.
    /// </summary>
    public class PrintItems : ReadOnlyCollection<PrintItem>
    {
        public PrintItems(IList<PrintItem> list) : base(list)
        { }

        /// <summary>
        /// Built from all items together. Print may replace it with a subset of pages.
        /// </summary>
        public FixedDocument CompleteFixedDocument { get; set; }
    }
    /// <summary>
    /// Eine Checkliste, die gedruckt werden soll.
    /// </summary>
    public class PrintItem
    {
        public Checkliste Checkliste { get; set; }

        public FlowDocument FlowDocument { get; set; }

        /// <summary>
        /// Set during FixedDocument creation. It is 0 until then.
        /// </summary>
        public int PageCount { get; set; }
    }
}
