namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlType(Namespace = "http://xml.torderel.de/SDD/v01_2", TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmen")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute]
[System.ComponentModel.DesignerCategory("code")]
[System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
[Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmen")]
public class HistorieUnternehmen :  HistorieTyp, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject  {
    private HistorieUnternehmenUnternehmensformCollection unternehmensformField;
    private HistorieUnternehmenUnternehmensbezeichnungCollection unternehmensbezeichnungField;
    private HistorieUnternehmenUnternehmensgegenstandCollection unternehmensgegenstandField;
    private HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig1Collection zusaetzlicheBezeichnungenName2zeilig1Field;
    private HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig2Collection zusaetzlicheBezeichnungenName2zeilig2Field;
    private HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig1Collection zusaetzlicheBezeichnungenName3zeilig1Field;
    private HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig2Collection zusaetzlicheBezeichnungenName3zeilig2Field;
    private HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3Collection zusaetzlicheBezeichnungenName3zeilig3Field;
    private HistorieUnternehmenBetrieblicheDatenBranchenBezeichnungCollection betrieblicheDatenBranchenBezeichnungField;
    private HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselCollection betrieblicheDatenBranchenBranchenschluesselField;
    private HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMADCollection betrieblicheDatenBranchenBranchenschluesselMADField;
    private HistorieUnternehmenBetrieblicheDatenBranchen2008BezeichnungCollection betrieblicheDatenBranchen2008BezeichnungField;
    private HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselCollection betrieblicheDatenBranchen2008BranchenschluesselField;
    private HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMADCollection betrieblicheDatenBranchen2008BranchenschluesselMADField;
    private HistorieUnternehmenBetrieblicheDatenWirtschaftsjahrCollection betrieblicheDatenWirtschaftsjahrField;
    private HistorieUnternehmenBetrieblicheDatenBundeslandCollection betrieblicheDatenBundeslandField;
    private HistorieUnternehmenBetrieblicheDatenBundeslandMADCollection betrieblicheDatenBundeslandMADField;
    private HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmennameCollection betrieblicheDatenRegisterEingetragenerFirmennameField;
    private HistorieUnternehmenKurznameCollection kurznameField;
    private HistorieUnternehmen _clone;
    [System.Xml.Serialization.XmlElementAttribute("Unternehmensform")]
    public HistorieUnternehmenUnternehmensformCollection Unternehmensform {
        get {
            return this.unternehmensformField;
        }
        set {
            this.unternehmensformField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("Unternehmensbezeichnung")]
    public HistorieUnternehmenUnternehmensbezeichnungCollection Unternehmensbezeichnung {
        get {
            return this.unternehmensbezeichnungField;
        }
        set {
            this.unternehmensbezeichnungField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("Unternehmensgegenstand")]
    public HistorieUnternehmenUnternehmensgegenstandCollection Unternehmensgegenstand {
        get {
            return this.unternehmensgegenstandField;
        }
        set {
            this.unternehmensgegenstandField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("ZusaetzlicheBezeichnungen.Name2zeilig1")]
    public HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig1Collection ZusaetzlicheBezeichnungenName2zeilig1 {
        get {
            return this.zusaetzlicheBezeichnungenName2zeilig1Field;
        }
        set {
            this.zusaetzlicheBezeichnungenName2zeilig1Field = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("ZusaetzlicheBezeichnungen.Name2zeilig2")]
    public HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig2Collection ZusaetzlicheBezeichnungenName2zeilig2 {
        get {
            return this.zusaetzlicheBezeichnungenName2zeilig2Field;
        }
        set {
            this.zusaetzlicheBezeichnungenName2zeilig2Field = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("ZusaetzlicheBezeichnungen.Name3zeilig1")]
    public HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig1Collection ZusaetzlicheBezeichnungenName3zeilig1 {
        get {
            return this.zusaetzlicheBezeichnungenName3zeilig1Field;
        }
        set {
            this.zusaetzlicheBezeichnungenName3zeilig1Field = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("ZusaetzlicheBezeichnungen.Name3zeilig2")]
    public HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig2Collection ZusaetzlicheBezeichnungenName3zeilig2 {
        get {
            return this.zusaetzlicheBezeichnungenName3zeilig2Field;
        }
        set {
            this.zusaetzlicheBezeichnungenName3zeilig2Field = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("ZusaetzlicheBezeichnungen.Name3zeilig3")]
    public HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3Collection ZusaetzlicheBezeichnungenName3zeilig3 {
        get {
            return this.zusaetzlicheBezeichnungenName3zeilig3Field;
        }
        set {
            this.zusaetzlicheBezeichnungenName3zeilig3Field = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Branchen.Bezeichnung")]
    public HistorieUnternehmenBetrieblicheDatenBranchenBezeichnungCollection BetrieblicheDatenBranchenBezeichnung {
        get {
            return this.betrieblicheDatenBranchenBezeichnungField;
        }
        set {
            this.betrieblicheDatenBranchenBezeichnungField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Branchen.Branchenschluessel")]
    public HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselCollection BetrieblicheDatenBranchenBranchenschluessel {
        get {
            return this.betrieblicheDatenBranchenBranchenschluesselField;
        }
        set {
            this.betrieblicheDatenBranchenBranchenschluesselField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Branchen.BranchenschluesselMAD")]
    public HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMADCollection BetrieblicheDatenBranchenBranchenschluesselMAD {
        get {
            return this.betrieblicheDatenBranchenBranchenschluesselMADField;
        }
        set {
            this.betrieblicheDatenBranchenBranchenschluesselMADField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Branchen2008.Bezeichnung")]
    public HistorieUnternehmenBetrieblicheDatenBranchen2008BezeichnungCollection BetrieblicheDatenBranchen2008Bezeichnung {
        get {
            return this.betrieblicheDatenBranchen2008BezeichnungField;
        }
        set {
            this.betrieblicheDatenBranchen2008BezeichnungField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Branchen2008.Branchenschluessel")]
    public HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselCollection BetrieblicheDatenBranchen2008Branchenschluessel {
        get {
            return this.betrieblicheDatenBranchen2008BranchenschluesselField;
        }
        set {
            this.betrieblicheDatenBranchen2008BranchenschluesselField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Branchen2008.BranchenschluesselMAD")]
    public HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMADCollection BetrieblicheDatenBranchen2008BranchenschluesselMAD {
        get {
            return this.betrieblicheDatenBranchen2008BranchenschluesselMADField;
        }
        set {
            this.betrieblicheDatenBranchen2008BranchenschluesselMADField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Wirtschaftsjahr")]
    public HistorieUnternehmenBetrieblicheDatenWirtschaftsjahrCollection BetrieblicheDatenWirtschaftsjahr {
        get {
            return this.betrieblicheDatenWirtschaftsjahrField;
        }
        set {
            this.betrieblicheDatenWirtschaftsjahrField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Bundesland")]
    public HistorieUnternehmenBetrieblicheDatenBundeslandCollection BetrieblicheDatenBundesland {
        get {
            return this.betrieblicheDatenBundeslandField;
        }
        set {
            this.betrieblicheDatenBundeslandField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.BundeslandMAD")]
    public HistorieUnternehmenBetrieblicheDatenBundeslandMADCollection BetrieblicheDatenBundeslandMAD {
        get {
            return this.betrieblicheDatenBundeslandMADField;
        }
        set {
            this.betrieblicheDatenBundeslandMADField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("BetrieblicheDaten.Register.EingetragenerFirmenname")]
    public HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmennameCollection BetrieblicheDatenRegisterEingetragenerFirmenname {
        get {
            return this.betrieblicheDatenRegisterEingetragenerFirmennameField;
        }
        set {
            this.betrieblicheDatenRegisterEingetragenerFirmennameField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("Kurzname")]
    public HistorieUnternehmenKurznameCollection Kurzname {
        get {
            return this.kurznameField;
        }
        set {
            this.kurznameField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
        get {
            return base.Parent;
        }
        set {
            base.Parent = value;
        }
    }

    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

    public override System.Collections.IList GetCollection(string key) {
        return SddHelper.GetCollection(this, collectionDictionary, key);
    }

    public override void AddCollection(string key, System.Collections.IList collection) {
        if ((!this.collectionDictionary.ContainsKey(key))) {
            collectionDictionary.Add(key, collection);
        }
    }

    public override void NotifyPropertyChanged(string info) {
        base.NotifyPropertyChanged(info);
    }

    public override object Clone() {
        return SddHelper.Clone(this);
    }

    public override void BeginEdit() {
        if ((_clone == null)) {
            _clone = ((HistorieUnternehmen)(Clone()));
        }
    }

    public override void EndEdit() {
        _clone = null;
    }

    public override void CancelEdit() {
        SddHelper.Copy(_clone, this);
        _clone = null;
        ManageObjectState(AktionArt.Aendern, true);
    }

    public override void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }

    public override void Delete() {
        System.Collections.IList coll = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmen");
        if (coll != null) {
            coll.Remove(this);
        }
    }
}
}
