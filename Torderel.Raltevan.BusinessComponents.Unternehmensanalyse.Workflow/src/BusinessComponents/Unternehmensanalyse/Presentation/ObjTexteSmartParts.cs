using System;
using System.Windows.Forms;
using Torderel.Framework.MicroParts.SettingsDialog;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// A page of the dialog naming the analysis' objects: the names of the objects of one kind, one a line; saved on the
    /// dialog's OK, read again on Cancel.
    /// </summary>
    public class ObjTextePagePart : UserControl, ISettingsDialogPage
    {
        private readonly string kind;
        private readonly TextBox names = new TextBox { Name = "txtObjekte", Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

        protected ObjTextePagePart(string kind)
        {
            this.kind = kind;
            Name = "ObjTexte" + kind + "SmartPart";
            Controls.Add(names);
            DiscardEntries();
        }

        public void SaveEntries()
        {
            AnseObjektTexte.Write(this.kind, names.Lines);
        }

        public void DiscardEntries()
        {
            names.Lines = new System.Collections.Generic.List<string>(AnseObjektTexte.Read(this.kind)).ToArray();
        }
    }

    /// <summary>The turnover objects' names.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageOneSmartPart")]
    public class ObjTextePageOneSmartPart : ObjTextePagePart
    {
        public ObjTextePageOneSmartPart() : base("Umsatz") { }
    }

    /// <summary>The material objects' names.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageTwoSmartPart")]
    public class ObjTextePageTwoSmartPart : ObjTextePagePart
    {
        public ObjTextePageTwoSmartPart() : base("Material") { }
    }

    /// <summary>The personnel objects' names.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageThreeSmartPart")]
    public class ObjTextePageThreeSmartPart : ObjTextePagePart
    {
        public ObjTextePageThreeSmartPart() : base("Personal") { }
    }

    /// <summary>The other objects' names.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageFourSmartPart")]
    public class ObjTextePageFourSmartPart : ObjTextePagePart
    {
        public ObjTextePageFourSmartPart() : base("Sonstige") { }
    }
}
