using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Torderel.VGM.Interface;
using static Torderel.VGM.Data.DatenzugriffGlobals;

#pragma warning disable 1591

namespace Torderel.VGM.Data
{
    [Torderel.Framework.PlugInModel.Service(typeof(IDatenzugriff))]
    public class Datenzugriff : IDatenzugriff
    {
        public bool SindDatenEingelesen { get; set; }

        #region Const Pfade für TORDEREL-Muster

        private const string MusterdatenpfadVertraegeTorderelKonfig = "vertraege_torderel.xml";
        private const string MusterdatenpfadAnschreibenTorderelKonfig = "schreiben_torderel.xml";
        private const string MusterdatenpfadConfigXMLQuellenTorderel = "quellen_torderel.xml";
        private const string MusterdatenpfadConfigXMLRechtsgebieteTorderel = "rechtsgebiete_torderel.xml";
        private const string MusterdatenpfadConfigXMLBezeichnungenTorderel = "bezeichnungen_torderel.xml";
        private const string MusterdatenpfadVertraegeTorderel = "vertraege_torderel.xml";
        private const string MusterdatenpfadAnschreibenTorderel = "schreiben_torderel.xml";
        private const string MusterdatenpfadChecklistenTorderel = "checkliste_torderel.xml";

      
        #endregion

        #region Const Pfade für eigene Muster

        private const string Musterdatenpfad = @"eigenemuster\";
        private const string MusterdatenpfadDaten = @"eigenemuster\daten\";
        private const string MusterdatenpfadConfig = @"eigenemuster\config\";
        private const string LockFile = @"eigenemuster\lock.xml";

        private const string MusterdatenpfadChecklistenEigeneXML = @"eigenemuster\config\checkliste_eigene.xml";
        private const string MusterdatenpfadVertraegeEigeneXML = @"eigenemuster\config\vertraege_eigene.xml";
        private const string MusterdatenpfadAnschreibenEigeneXML = @"eigenemuster\config\schreiben_eigene.xml";

        private const string MusterdatenpfadChecklistenEigene = @"eigenemuster\daten\checklisten\";
        private const string MusterdatenpfadVertraegeEigene = @"eigenemuster\daten\vertraege\";
        private const string MusterdatenpfadAnschreibenEigene = @"eigenemuster\daten\schreiben\";

        private const string MusterdatenpfadConfigXMLQuellenEigene = @"eigenemuster\config\quellen_user.xml";
        private const string MusterdatenpfadConfigXMLRechtsgebieteEigene = @"eigenemuster\config\rechtsgebiete_user.xml";
        private const string MusterdatenpfadConfigXMLBezeichnungenEigene = @"eigenemuster\config\bezeichnungen_user.xml";

        #endregion

        #region Globale Variablen

        private readonly List<DatenMuster> listMustervertraegeEigene;
        private readonly List<DatenMuster> listMusterchecklistenEigene;
        private readonly List<DatenMuster> listMusteranschreibenEigene;
        private readonly List<DatenMuster> listMustervertraegeTorderel;
        private readonly List<DatenMuster> listMusterchecklistenTorderel;
        private readonly List<DatenMuster> listMusteranschreibenTorderel;

        private readonly List<DatenQuelle> listQuellenEigene;
        private readonly List<DatenBezeichnung> listBezeichnungenEigene;
        private readonly List<DatenRechtsgebiet> listRechtsgebieteEigene;
        private readonly List<DatenQuelle> listQuellenTorderel;
        private readonly List<DatenBezeichnung> listBezeichnungenTorderel;
        private readonly List<DatenRechtsgebiet> listRechtsgebieteTorderel;
        #endregion

        #region Public Eigenschaften

        /// <summary>
        /// The returned list is a new copy with the vendor entries first and the own entries after
        /// them.
        /// </summary>
        public List<DatenRechtsgebiet> Rechtsgebiete { get { var l = new List<DatenRechtsgebiet>(listRechtsgebieteTorderel); l.AddRange(listRechtsgebieteEigene); return l; } }

        public List<DatenQuelle> Quellen { get { var l = new List<DatenQuelle>(listQuellenTorderel); l.AddRange(listQuellenEigene); return l; } }

        public List<DatenMuster> MusterVertraegeTorderel => new List<DatenMuster>(listMustervertraegeTorderel);
        public List<DatenMuster> MusterChecklisteTorderel => new List<DatenMuster> (listMusterchecklistenTorderel);
        public List<DatenMuster> MusterSchreibenTorderel => new List<DatenMuster> (listMusteranschreibenTorderel);

        /// <summary>
        /// Each call copies all six lists, vendor before own for every type. Callers get a
        /// snapshot, and changing it does not affect the stored lists.
        /// </summary>
        public List<DatenMuster> Muster { get { var l = new List<DatenMuster>(listMustervertraegeTorderel); l.AddRange(listMustervertraegeEigene);
                l.AddRange(listMusterchecklistenTorderel); l.AddRange(listMusterchecklistenEigene); 
                l.AddRange(listMusteranschreibenTorderel); l.AddRange(listMusteranschreibenEigene);
                return l; } }

        public List<DatenBezeichnung> Bezeichnungen { get { var l = new List<DatenBezeichnung>(listBezeichnungenTorderel); l.AddRange(listBezeichnungenEigene); return l; } }

  
        public string Datenpfad { get; set; }

        public string Konfigpfad { get; set; }
        #endregion

        #region Klassenfunktionen

        /// <summary>
        /// The finalizer deletes the lock file only if this instance set bOurExternalLock.
        /// </summary>
        ~Datenzugriff()
        {
            if (bOurExternalLock)
            {
                bOurExternalLock = false;
                File.Delete(mStrFullPathLockFile);
            }
        }

        #region Strings für Pfadangaben

        private readonly string mStrFullPathVertraegeTORDEREL = "";
        private readonly string mStrFullPathChecklistenTORDEREL = "";
        private readonly string mStrFullPathAnschreibenTORDEREL = "";
        private readonly string mStrFullPathVertraegeEigeneXML = "";
        private readonly string mStrFullPathChecklistenEigeneXML = "";
        private readonly string mStrFullPathAnschreibenEigeneXML = "";
        private readonly string mStrFullPathVertraegeEigene = "";
        private readonly string mStrFullPathChecklistenEigene = "";
        private readonly string mStrFullPathAnschreibenEigene = "";
        private readonly string mStrFullPathConfig = "";
        private readonly string mStrFullPathConfigRechtsgebieteEigene = "";
        private readonly string mStrFullPathConfigQuellenEigene = "";
        private readonly string mStrFullPathConfigBezeichnungenEigene = "";
        private readonly string mStrFullPathConfigRechtsgebieteTORDEREL = "";
        private readonly string mStrFullPathConfigQuellenTORDEREL = "";
        private readonly string mStrFullPathConfigBezeichnungenTORDEREL = "";

        private readonly string mStrFullPathLockFile = "";

        #endregion

        /// <summary>
        /// Konstruktor, prüft ob der Datenpfad existiert,
        /// setzt die Pfadangaben und liest danach die Daten in die Listen ein.
        /// </summary>
        public Datenzugriff(string sDatenpfad, string sKonfigPfadMusterverwaltung)
        {
            SindDatenEingelesen = false;
            iLockCounter = 0;
            bOurExternalLock = false;
            Datenpfad = sDatenpfad;
            Konfigpfad = sKonfigPfadMusterverwaltung; 

            if (!Directory.Exists(sDatenpfad))
            {
                throw new ArgumentException("Datenpfad wurden nicht gefunden. (" + sDatenpfad + ")", nameof(sDatenpfad));
            }
            if (!Directory.Exists(sKonfigPfadMusterverwaltung))
            {
                throw new ArgumentException("Konfigpfad wurden nicht gefunden. (" + sKonfigPfadMusterverwaltung + ")", nameof(sKonfigPfadMusterverwaltung));
            }
            #region Erstellen der Strings mit den Pfadangaben
            // All full paths are derived from Datenpfad at construction time. Changing the
            // Datenpfad property later does not move them, although GetRelativePathForFile and the
            // readers use the new value.
            mStrFullPathLockFile  = Path.Combine(sDatenpfad, LockFile);

            mStrFullPathVertraegeTORDEREL   = Path.Combine(sDatenpfad, MusterdatenpfadVertraegeTorderel);
            mStrFullPathChecklistenTORDEREL = Path.Combine(sDatenpfad, MusterdatenpfadChecklistenTorderel);
            mStrFullPathAnschreibenTORDEREL = Path.Combine(sDatenpfad, MusterdatenpfadAnschreibenTorderel);

            mStrFullPathVertraegeEigeneXML   = Path.Combine(sDatenpfad, MusterdatenpfadVertraegeEigeneXML);
            mStrFullPathChecklistenEigeneXML = Path.Combine(sDatenpfad, MusterdatenpfadChecklistenEigeneXML);
            mStrFullPathAnschreibenEigeneXML = Path.Combine(sDatenpfad, MusterdatenpfadAnschreibenEigeneXML);

            mStrFullPathVertraegeEigene   = Path.Combine(sDatenpfad, MusterdatenpfadVertraegeEigene);
            mStrFullPathChecklistenEigene = Path.Combine(sDatenpfad, MusterdatenpfadChecklistenEigene);
            mStrFullPathAnschreibenEigene = Path.Combine(sDatenpfad, MusterdatenpfadAnschreibenEigene);

            mStrFullPathConfig                    = Path.Combine(sDatenpfad, MusterdatenpfadConfig);
            mStrFullPathConfigRechtsgebieteEigene = Path.Combine(sDatenpfad, MusterdatenpfadConfigXMLRechtsgebieteEigene);
            mStrFullPathConfigQuellenEigene       = Path.Combine(sDatenpfad, MusterdatenpfadConfigXMLQuellenEigene);
            mStrFullPathConfigBezeichnungenEigene = Path.Combine(sDatenpfad, MusterdatenpfadConfigXMLBezeichnungenEigene);

            mStrFullPathConfigRechtsgebieteTORDEREL = Path.Combine(sDatenpfad, MusterdatenpfadConfigXMLRechtsgebieteTorderel);
            mStrFullPathConfigQuellenTORDEREL       = Path.Combine(sDatenpfad, MusterdatenpfadConfigXMLQuellenTorderel);
            mStrFullPathConfigBezeichnungenTORDEREL = Path.Combine(sDatenpfad, MusterdatenpfadConfigXMLBezeichnungenTorderel);
            #endregion

            listMustervertraegeEigene   = new List<DatenMuster>();
            listMusterchecklistenEigene = new List<DatenMuster>();
            listMusteranschreibenEigene = new List<DatenMuster>();

            listMustervertraegeTorderel   = new List<DatenMuster>();
            listMusterchecklistenTorderel = new List<DatenMuster>();
            listMusteranschreibenTorderel = new List<DatenMuster>();

            listQuellenEigene       = new List<DatenQuelle>();
            listBezeichnungenEigene = new List<DatenBezeichnung>();
            listRechtsgebieteEigene = new List<DatenRechtsgebiet>();

            listQuellenTorderel       = new List<DatenQuelle>();
            listBezeichnungenTorderel = new List<DatenBezeichnung>();
            listRechtsgebieteTorderel = new List<DatenRechtsgebiet>();

            #region Daten in die Listen einlesen

            // Reading happens in the constructor, so a missing or invalid vendor XML file makes
            // construction throw.
            LeseDaten();
            #endregion
        }
        #region Einlesen der XML

        private void LeseMetadatenTORDEREL()
        {
            try
            {
                if (!Lock()) return;

                // The lists are cleared before loading, so the read replaces their contents
                // instead of appending. A Load failure leaves them empty, and the exception
                // propagates after Unlock.
                listQuellenTorderel.Clear();
                listBezeichnungenTorderel.Clear();
                listRechtsgebieteTorderel.Clear();

                var xdoc = new XmlDocument();
                xdoc.Load(mStrFullPathConfigQuellenTORDEREL);

                foreach (XmlNode xn in xdoc.GetElementsByTagName("quelle"))
                {
                    var dq = new DatenQuelle();
                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guid":
                                dq.guidQuelle = new Guid(xn2.InnerText);
                                break;
                            case "text":
                                dq.sQuelle = xn2.InnerText;
                                break;
                        }
                    }

                    // Flagging the entry as vendor-owned keeps it out of the removal in
                    // CheckDataUse and out of any rewrite, since only the own lists are written
                    // back.
                    dq.fromTORDEREL = true;
                    listQuellenTorderel.Add(dq);
                }

                var xdoc2 = new XmlDocument();
                xdoc2.Load(mStrFullPathConfigBezeichnungenTORDEREL);
                foreach (XmlNode xn in xdoc2.GetElementsByTagName("bezeichnung"))
                {
                    var db = new DatenBezeichnung();
                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guid":
                                db.guidBezeichnung = new Guid(xn2.InnerText);
                                break;
                            case "text":
                                db.sBezeichnung = xn2.InnerText;
                                break;
                        }
                    }

                    db.fromTORDEREL = true;
                    listBezeichnungenTorderel.Add(db);
                }

                var xdoc3 = new XmlDocument();
                xdoc3.Load(mStrFullPathConfigRechtsgebieteTORDEREL);
                foreach (XmlNode xn in xdoc3.GetElementsByTagName("rechtsgebiet"))
                {
                    var dr = new DatenRechtsgebiet();
                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guid":
                                dr.guidRechtsgebiet = new Guid(xn2.InnerText);
                                break;
                            case "text":
                                dr.sRechtsgebiet = xn2.InnerText;
                                break;
                            case "TypID":
                                dr.iTypID = XmlConvert.ToInt16(xn2.InnerText);
                                break;
                        }
                    }

                    dr.fromTORDEREL = true;
                    listRechtsgebieteTorderel.Add(dr);
                }
            }
            finally
            {
                Unlock();
            }
        }

        private void LeseMetadatenEigene()
        {
            try
            {
                if (!Lock()) return;

                // Only Quellen and Bezeichnungen exist as own metadata. Own Rechtsgebiete are
                // neither read nor written here.
                listQuellenEigene.Clear();
                listBezeichnungenEigene.Clear();

                var xdoc = new XmlDocument();
                xdoc.Load(mStrFullPathConfigQuellenEigene);

                foreach (XmlNode xn in xdoc.GetElementsByTagName("quelle"))
                {
                    var dq = new DatenQuelle();
                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guid":
                                dq.guidQuelle = new Guid(xn2.InnerText);
                                break;
                            case "text":
                                dq.sQuelle = xn2.InnerText;
                                break;
                        }
                    }
                    listQuellenEigene.Add(dq);
                }

                var xdoc2 = new XmlDocument();
                xdoc2.Load(mStrFullPathConfigBezeichnungenEigene);
                foreach (XmlNode xn in xdoc2.GetElementsByTagName("bezeichnung"))
                {
                    var db = new DatenBezeichnung();
                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guid":
                                db.guidBezeichnung = new Guid(xn2.InnerText);
                                break;
                            case "text":
                                db.sBezeichnung = xn2.InnerText;
                                break;
                        }
                    }
                    listBezeichnungenEigene.Add(db);
                }
            }
            finally
            {
                Unlock();
            }
        }

        private void LeseMustervertraege()
        {
            try
            {
                if (!Lock()) return;

                // A missing own XML file is not an error: the previous own list is kept and only
                // the vendor file is required. A missing vendor file makes Load throw.
                LeseMusterEigene(mStrFullPathVertraegeEigeneXML, "vertrag", listMustervertraegeEigene);

                listMustervertraegeTorderel.Clear();
                XmlDocument xdocD = new XmlDocument();
                xdocD.Load(mStrFullPathVertraegeTORDEREL);
              
                foreach (XmlNode xn in xdocD.GetElementsByTagName("vertrag"))
                {
                    var dm = new DatenMuster();
                    dm.bFromTorderel = true;
                    dm.sAssistent = "";
                    dm.sArchiv = "";

                    dm.guidBezeichnungen = new List<Guid>();
                    dm.guidRechtsgebiete = new List<Guid>();

                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guidMuster":
                                dm.guidMuster = new Guid(xn2.InnerText);
                                break;
                            case "MusterTyp":
                                dm.eMusterTyp = (MusterTyp)Enum.Parse(typeof(MusterTyp), xn2.InnerText);
                                break;
                            case "Stand":
                                dm.dtStand = Convert.ToDateTime(xn2.InnerText);
                                break;
                            case "bezeichnungen":
                                foreach (XmlNode xn3 in xn2.ChildNodes)
                                {
                                    if (xn3.Name == "bezeichnung")
                                        dm.guidBezeichnungen.Add(new Guid(xn3.InnerText));
                                }
                                break;
                            case "guidQuelle":
                                dm.guidQuelle = new Guid(xn2.InnerText);
                                break;
                            case "rechtsgebiete":
                                foreach (XmlNode xn3 in xn2.ChildNodes)
                                {
                                    if (xn3.Name == "rechtsgebiet")
                                        dm.guidRechtsgebiete.Add(new Guid(xn3.InnerText));
                                }
                                break;
                            case "sFilePath":
                                // Vendor paths are not resolved against Datenpfad. Only the
                                // "vertraege\" segment is removed.
                                dm.sFilePath = CorrectFilePathOfTorderelTemplateForPro(xn2.InnerText);
                                break;
                            case "sNotiz":
                                dm.sNotiz = xn2.InnerText;
                                break;
                            case "assistent":
                                dm.sAssistent = xn2.InnerText;
                                break;
                            case "archiv":
                                dm.sArchiv = @"javascript:vgm2archiv('" + xn2.InnerText + @"')";
                                break;
                        }
                    }
                    listMustervertraegeTorderel.Add(dm);
                }
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Reads an own catalogue (contracts or checklists) into its list; a missing file keeps the list.
        /// </summary>
        private void LeseMusterEigene(string sPfad, string sElement, List<DatenMuster> list)
        {
            try
            {
                if (!Lock()) return;

                if (File.Exists(sPfad))
                {
                    list.Clear();
                    var xdoc = new XmlDocument();
                    xdoc.Load(sPfad);

                    foreach (XmlNode xn in xdoc.GetElementsByTagName(sElement))
                    {
                        var dm = new DatenMuster();
                        dm.bFromTorderel = false;
                        dm.sAssistent = "";
                        dm.sArchiv = "";

                        dm.guidBezeichnungen = new List<Guid>();
                        dm.guidRechtsgebiete = new List<Guid>();

                        foreach (XmlNode xn2 in xn)
                        {
                            switch (xn2.Name)
                            {
                                case "guidMuster":
                                    dm.guidMuster = new Guid(xn2.InnerText);
                                    break;
                                case "MusterTyp":
                                    dm.eMusterTyp = (MusterTyp)Enum.Parse(typeof(MusterTyp), xn2.InnerText);                                                              
                                    break;
                                case "Stand":
                                    dm.dtStand = Convert.ToDateTime(xn2.InnerText);
                                    break;
                                case "bezeichnungen":
                                    foreach (XmlNode xn3 in xn2.ChildNodes)
                                    {
                                        if (xn3.Name == "bezeichnung")
                                            dm.guidBezeichnungen.Add(new Guid(xn3.InnerText));
                                    }
                                    break;
                                case "guidQuelle":
                                    dm.guidQuelle = new Guid(xn2.InnerText);
                                    break;
                                case "rechtsgebiete":
                                    foreach (XmlNode xn3 in xn2.ChildNodes)
                                    {
                                        if (xn3.Name == "rechtsgebiet")
                                            dm.guidRechtsgebiete.Add(new Guid(xn3.InnerText));
                                    }
                                    break;
                                case "sFilePath":
                                    dm.sFilePath = xn2.InnerText;
                                    // A rooted path is kept exactly as read; `continue` skips only
                                    // the rest of this switch case and the loop moves on to the
                                    // next child node. A relative path is resolved against
                                    // Datenpfad, so files inside the data folder survive a move of
                                    // that folder.
                                    if (IsFixedDataPath(dm.sFilePath))
                                        continue;             
                                    dm.sFilePath = Path.Combine(Datenpfad, dm.sFilePath); 
                                    break;
                                case "sNotiz":
                                    dm.sNotiz = xn2.InnerText;
                                    break;
                                case "assistent":
                                    dm.sAssistent = xn2.InnerText;
                                    break;
                                case "ImportiertAm":
                                    dm.dtImportDate = Convert.ToDateTime(xn2.InnerText);
                                    break;
                                case "ImportiertVon":
                                    dm.sInitialImportFromUser = xn2.InnerText;
                                    break;
                                case "archiv":
                                    // The archive value is wrapped into a script call string for
                                    // the display layer. The text is inserted without escaping.
                                    dm.sArchiv = @"javascript:vgm2archiv('" + xn2.InnerText + @"')";
                                    break;
                            }
                        }
                        list.Add(dm);
                    }
                }
            }
            finally
            {
                Unlock();
            }
        }

        private void LeseMusteranschreiben()
        {
            try
            {
                if (!Lock()) return;

                if (File.Exists(mStrFullPathAnschreibenEigeneXML))
                {
                    listMusteranschreibenEigene.Clear();
                    var xdoc = new XmlDocument();
                    xdoc.Load(mStrFullPathAnschreibenEigeneXML);

                    foreach (XmlNode xn in xdoc.GetElementsByTagName("schreiben"))
                    {
                        var dm = new DatenMuster();
                        dm.bFromTorderel = false;

                        dm.guidBezeichnungen = new List<Guid>();
                        dm.guidRechtsgebiete = new List<Guid>();
                        // Letters carry no legal area of their own. Every Anschreiben holds
                        // exactly one Guid.Empty entry, so LoescheMuster sees Count == 1 and
                        // deletes the whole template in one step.
                        dm.guidRechtsgebiete.Add(Guid.Empty); 

                        foreach (XmlNode xn2 in xn)
                        {
                            switch (xn2.Name)
                            {
                                case "guidMuster":
                                    dm.guidMuster = new Guid(xn2.InnerText);
                                    break;
                                case "MusterTyp":
                                    // The type is fixed to Anschreiben whatever the element text
                                    // says, and it is set only when a MusterTyp element is
                                    // present.
                                    dm.eMusterTyp = MusterTyp.Anschreiben;
                                    break;
                                case "Stand":
                                    dm.dtStand = Convert.ToDateTime(xn2.InnerText);
                                    break;
                                case "bezeichnungen":
                                    foreach (XmlNode xn3 in xn2.ChildNodes)
                                    {
                                        if (xn3.Name == "bezeichnung")
                                            dm.guidBezeichnungen.Add(new Guid(xn3.InnerText));
                                    }
                                    break;
                                case "guidQuelle":
                                    dm.guidQuelle = new Guid(xn2.InnerText);
                                    break;
                                case "sFilePath":
                                    dm.sFilePath = xn2.InnerText;
                                    if (IsFixedDataPath(dm.sFilePath))
                                        continue;
                                    dm.sFilePath = Path.Combine(Datenpfad, dm.sFilePath);
                                    break;
                                case "sNotiz":
                                    dm.sNotiz = xn2.InnerText;
                                    break;
                                case "ImportiertAm":
                                    dm.dtImportDate = Convert.ToDateTime(xn2.InnerText);
                                    break;
                                case "ImportiertVon":
                                    dm.sInitialImportFromUser = xn2.InnerText;
                                    break;
                            }
                        }
                        listMusteranschreibenEigene.Add(dm);
                    }
                }

                listMusteranschreibenTorderel.Clear();
                XmlDocument xdocD = new XmlDocument();
                xdocD.Load(mStrFullPathAnschreibenTORDEREL);

                foreach (XmlNode xn in xdocD.GetElementsByTagName("schreiben"))
                {
                    var dm = new DatenMuster();
                    dm.bFromTorderel = true;
                    dm.sAssistent = "";
                    dm.sArchiv = "";

                    dm.guidBezeichnungen = new List<Guid>();
                    dm.guidRechtsgebiete = new List<Guid>();
                    dm.guidRechtsgebiete.Add(Guid.Empty);

                    foreach (XmlNode xn2 in xn)
                    {
                        switch (xn2.Name)
                        {
                            case "guidMuster":
                                dm.guidMuster = new Guid(xn2.InnerText);
                                break;
                            case "MusterTyp":
                                dm.eMusterTyp = MusterTyp.Anschreiben;
                                break;
                            case "Stand":
                                dm.dtStand = Convert.ToDateTime(xn2.InnerText);
                                break;
                            case "bezeichnungen":
                                foreach (XmlNode xn3 in xn2.ChildNodes)
                                {
                                    if (xn3.Name == "bezeichnung")
                                        dm.guidBezeichnungen.Add(new Guid(xn3.InnerText));
                                }
                                break;
                            case "guidQuelle":
                                dm.guidQuelle = new Guid(xn2.InnerText);
                                break;
                            case "sFilePath":
                                dm.sFilePath = CorrectFilePathOfTorderelTemplateForPro(xn2.InnerText);
                                break;
                            case "sNotiz":
                                dm.sNotiz = xn2.InnerText;
                                break;
                        }
                    }
                    listMusteranschreibenTorderel.Add(dm);
                }
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Prüft ob der Pfad ein fester Pfad auf ein Laufwerk ist (erkennung an C:\ - Laufwerken)
        /// </summary>
        /// <param name="path">Pfad des zu prüfenden Pools</param>
        private bool IsFixedDataPath(string path)
        {
            return Path.IsPathRooted(path);            
        }

        private void LeseChecklisten()
        {
            LeseMusterEigene(mStrFullPathChecklistenEigeneXML, "checkliste", listMusterchecklistenEigene);
        }

        #endregion

        /// <summary>
        /// Order matters: the templates must be loaded before CheckDataUse, otherwise every own
        /// entry would look unused and be deleted.
        /// </summary>
        public bool LeseDaten()
        {
            if (!Lock()) return false;
            LeseMetadatenTORDEREL();
            if (File.Exists(mStrFullPathConfigQuellenEigene) && File.Exists(mStrFullPathConfigBezeichnungenEigene))
                LeseMetadatenEigene();
            LeseMustervertraege();
            LeseMusteranschreiben();
            LeseChecklisten();

            // Wenn die Metadaten der Muster-Konfiguration nicht mehr von den 
            // Mustern benutzt werden, sollen diese auch gelöscht werden, sodass die
            // Daten auch wieder permanent an die Muster gebunden sind.
            if (!CheckDataUse())
            {
                SchreibeDaten();
            }
            Unlock();
            SindDatenEingelesen = true;
            return true;
        }
        #region Stamminformationen

        private bool CheckDataUse()
        {
            bool bDataReady = true;
            // Decrementing i after RemoveAt makes the loop re-check the element that moved into
            // the freed slot. Without it every element right after a removed one would be skipped.
            for (int i = 0; i < listBezeichnungenEigene.Count; i++)
            {
                DatenBezeichnung db = listBezeichnungenEigene[i];
                if (!IsBezeichnungInUse(db))
                {
                    listBezeichnungenEigene.RemoveAt(i);
                    i--;
                    bDataReady = false;
                }
            }

            for (int i = 0; i < listQuellenEigene.Count; i++)
            {
                DatenQuelle dq = listQuellenEigene[i];
                if (!IsQuelleInUse(dq))
                {
                    listQuellenEigene.RemoveAt(i);
                    i--;
                    bDataReady = false;
                }
            }
            return bDataReady;
        }

        internal DatenBezeichnung AddBezeichnung(string sBezeichnung)
        {
            try
            {
                // When the lock is not available, an empty DatenBezeichnung is returned rather
                // than null.
                if (!Lock()) return new DatenBezeichnung();
                // Reloads the office's own metadata first, so a list changed on disk by another
                // instance is the basis for the duplicate check and the write.
                LeseMetadatenEigene();
                sBezeichnung = sBezeichnung.Trim();

                // The search runs over vendor and own Bezeichnungen together, compared trimmed and
                // case-insensitively. An existing entry from either source is returned instead of
                // creating a duplicate.
                foreach (DatenBezeichnung db in Bezeichnungen)
                {
                    string s1 = db.sBezeichnung.Trim().ToLower();
                    string s2 = sBezeichnung.ToLower();
                    if (s1 != s2) continue;
                    return db;
                }

                var ns = new DatenBezeichnung();
                ns.fromTORDEREL = false;
                ns.sBezeichnung = sBezeichnung;
                ns.guidBezeichnung = Guid.NewGuid();

                listBezeichnungenEigene.Add(ns);
                SchreibeMetadatenEigene();
                return ns;
            }
            finally
            {
                Unlock();
            }
        }

        internal bool AddMuster(MusterTyp musterTyp, string Datei, List<DatenBezeichnung> datenBezeichnungen, DatenQuelle datenQuelle, DateTime dateTime, List<DatenRechtsgebiet> datenRechtsgebiete, string sNotiz)
        {
            bool blVGM = false;

            switch (musterTyp)
            {
                case MusterTyp.Anschreiben:
                    blVGM = AddMuster_Anschreiben(Datei, datenBezeichnungen, datenQuelle, dateTime, datenRechtsgebiete, sNotiz);
                    break;

                case MusterTyp.Checkliste:
                    blVGM = AddMuster_Checkliste(Datei, datenBezeichnungen, datenQuelle, dateTime, datenRechtsgebiete, sNotiz);
                    break;

                case MusterTyp.Vertrag:
                    blVGM = AddMuster_Vertrag(Datei, datenBezeichnungen, datenQuelle, dateTime, datenRechtsgebiete, sNotiz);
                    break;
                default:
                    throw new InvalidOperationException("Unbekannter Mustertyp");
            }
            return blVGM;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails")]
        internal string GetValidMusterdatei(string sDatei, MusterTyp musterTyp)
        {
            try
            {
                int iCounter = 1;

                // hier werden Name, Extension getrennt.
                string sName = Path.GetFileName(sDatei);
                string sNameOhneExtension = Path.GetFileNameWithoutExtension(sName);
                string sExtension = Path.GetExtension(sName);
                // Appends a counter before the extension until no file of that name exists in the
                // target folder. Example: "Kauf.docx" taken gives "Kauf1.docx", then "Kauf2.docx".
                // The loop ends only when a free name is found.
                while (!MusterdateiValid(sName, musterTyp))
                {
                    // The counter goes straight after the name without a separator, so
                    // "Kauf1.docx" taken leads to "Kauf11.docx".
                    sName = sNameOhneExtension + iCounter++ + sExtension;
                }
                return sName;
            }
            catch (Exception e)
            {
                // `throw e` resets the stack trace, which is why CA2200 is suppressed above.
                throw e;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool AddMuster_Vertrag(string Datei, List<DatenBezeichnung> datenBezeichnungen, DatenQuelle datenQuelle, DateTime dateTime, List<DatenRechtsgebiet> datenRechtsgebiete, string sNotiz)
        {
            try
            {
                if (!Lock()) return false;
                LeseMustervertraege();

                DatenMuster dm = new DatenMuster();
                string sName = GetValidMusterdatei(Datei, MusterTyp.Vertrag);
                string sDateiNeu = Path.Combine(mStrFullPathVertraegeEigene, sName);
                // Copy happens before the metadata is written. If a later step throws, the copied
                // file stays behind without an XML entry. File.Copy without overwrite also throws
                // if the name was taken after GetValidMusterdatei checked it.
                File.Copy(Datei, sDateiNeu);
                // Templates are kept read-only; LoescheMusterdatei clears this attribute again
                // before deleting.
                File.SetAttributes(sDateiNeu, FileAttributes.ReadOnly);

                dm.eMusterTyp = MusterTyp.Vertrag;
                try 
                {
                    var user = System.Security.Principal.WindowsIdentity.GetCurrent();
                    dm.sInitialImportFromUser = user.Name;
                }
                catch { dm.sInitialImportFromUser = "" ; }

				dm.dtImportDate = DateTime.Now;
                dm.dtStand = dateTime;
                dm.guidMuster = Guid.NewGuid();
                dm.guidBezeichnungen = new List<Guid>();
                foreach (var b in datenBezeichnungen)
                {
                    dm.guidBezeichnungen.Add(b.guidBezeichnung);
                }
                dm.guidRechtsgebiete = new List<Guid>();
                foreach (var r in datenRechtsgebiete)
                {
                    dm.guidRechtsgebiete.Add(r.guidRechtsgebiet);
                }

                dm.guidQuelle = datenQuelle.guidQuelle;
                dm.sFilePath = sDateiNeu;
                dm.sNotiz = sNotiz;

                listMustervertraegeEigene.Add(dm);
                SchreibeMustervertraegeEigene();
                return true;
            }
            finally 
            {
                Unlock();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool AddMuster_Checkliste(string Datei, List<DatenBezeichnung> datenBezeichnungen, DatenQuelle datenQuelle, DateTime dateTime, List<DatenRechtsgebiet> datenRechtsgebiete, string sNotiz)
        {
            try
            {
                if (!Lock()) return false;
                LeseChecklisten();
                DatenMuster dm = new DatenMuster();
                string sName = GetValidMusterdatei(Datei, MusterTyp.Checkliste);
                string sDateiNeu = Path.Combine(mStrFullPathChecklistenEigene, sName);
                File.Copy(Datei, sDateiNeu);
                File.SetAttributes(sDateiNeu, FileAttributes.ReadOnly);

                dm.eMusterTyp = MusterTyp.Checkliste;
                try
                {
                    var user = System.Security.Principal.WindowsIdentity.GetCurrent();
                    dm.sInitialImportFromUser = user.Name;
                }
                catch { dm.sInitialImportFromUser = ""; }

				dm.dtImportDate = DateTime.Now;
                dm.dtStand = dateTime;
                dm.guidMuster = Guid.NewGuid();

                dm.guidBezeichnungen = new List<Guid>();
                foreach (var b in datenBezeichnungen)
                {
                    dm.guidBezeichnungen.Add(b.guidBezeichnung);
                }

                dm.guidRechtsgebiete = new List<Guid>();
                foreach (var r in datenRechtsgebiete)
                {
                    dm.guidRechtsgebiete.Add(r.guidRechtsgebiet);
                }

                dm.guidQuelle = datenQuelle.guidQuelle;
                dm.sFilePath = sDateiNeu;
                dm.sNotiz = sNotiz;

                listMusterchecklistenEigene.Add(dm);
                SchreibeMusterchecklistenEigene();
                return true;
            }
            finally
            {
                Unlock();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool AddMuster_Anschreiben(string Datei, List<DatenBezeichnung> datenBezeichnungen, DatenQuelle datenQuelle, DateTime dateTime, List<DatenRechtsgebiet> datenRechtsgebiete, string sNotiz)
        {
            try
            {
                if (!Lock()) return false;
                LeseMusteranschreiben();
                DatenMuster dm = new DatenMuster();
                string sName = GetValidMusterdatei(Datei, MusterTyp.Anschreiben);
                string sDateiNeu = Path.Combine(mStrFullPathAnschreibenEigene, sName);
                File.Copy(Datei, sDateiNeu);
                File.SetAttributes(sDateiNeu, FileAttributes.ReadOnly);

                dm.eMusterTyp = MusterTyp.Anschreiben;
                try
                {
                    var user = System.Security.Principal.WindowsIdentity.GetCurrent();
                    dm.sInitialImportFromUser = user.Name;
                }
                catch { dm.sInitialImportFromUser = ""; }

				dm.dtImportDate = DateTime.Now;
                dm.dtStand = dateTime;
                dm.guidMuster = Guid.NewGuid();
                dm.guidBezeichnungen = new List<Guid>();
                foreach (var b in datenBezeichnungen)
                {
                    dm.guidBezeichnungen.Add(b.guidBezeichnung);
                }
                dm.guidRechtsgebiete = new List<Guid>();
                // Keeps the rule that an Anschreiben has exactly the single Guid.Empty legal area.
                // The datenRechtsgebiete argument is ignored here.
                dm.guidRechtsgebiete.Add(Guid.Empty);
                dm.guidQuelle = datenQuelle.guidQuelle;
                dm.sFilePath = sDateiNeu;
                dm.sNotiz = sNotiz;

                listMusteranschreibenEigene.Add(dm);
                SchreibeMusteranschreibenEigene();
                return true;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Überträgt die aktuellen Listeninhalte in die XMLs
        /// und schreibt diese dann ins Musterverzeichnis.
        /// </summary>
        internal void SchreibeDaten()
        {
            try
            {
                if (!Lock()) return;
                SchreibeMetadatenEigene();
                SchreibeMustervertraegeEigene();
                SchreibeMusteranschreibenEigene();
                SchreibeMusterchecklistenEigene();
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Schreibt die Metadaten aus dem User Bereich
        /// in die XML Dateien
        /// </summary>
        private void SchreibeMetadatenEigene()
        {
            // Each file is written to a "_temp.xml" sibling first and only then copied over the
            // target. If writing throws, the previous file is left intact.
            string sFileTempQuellen = Path.GetFileNameWithoutExtension(mStrFullPathConfigQuellenEigene);
            sFileTempQuellen += "_temp.xml";
            sFileTempQuellen = Path.Combine(Path.GetDirectoryName(mStrFullPathConfigQuellenEigene), sFileTempQuellen);

            using (var fs = new FileStream(sFileTempQuellen, FileMode.Create))
            {
                XmlWriter me = XmlWriter.Create(fs);
                me.WriteStartDocument();
                me.WriteStartElement("quellen");
                foreach (DatenQuelle dq in listQuellenEigene)
                {
                    me.WriteStartElement("quelle");
                    me.WriteElementString("guid", dq.guidQuelle.ToString());
                    me.WriteElementString("text", dq.sQuelle);
                    me.WriteEndElement();
                }

                me.WriteEndElement();
                // Flush pushes the writer's buffer into the stream before the using block closes
                // it. The writer itself is never disposed, so without this the file could end up
                // truncated.
                me.Flush();
            }
            // Copying with overwrite replaces the target. The temp file stays on disk and is
            // recreated by FileMode.Create on the next write.
            File.Copy(sFileTempQuellen, mStrFullPathConfigQuellenEigene, true);

            #region Bezeichnungen für Eigene Muster

            string sFileTempBezeichnungen = Path.GetFileNameWithoutExtension(mStrFullPathConfigBezeichnungenEigene);
            sFileTempBezeichnungen += "_temp.xml";
            sFileTempBezeichnungen = Path.Combine(Path.GetDirectoryName(mStrFullPathConfigBezeichnungenEigene), sFileTempBezeichnungen);
            using (FileStream fs = new FileStream(sFileTempBezeichnungen, FileMode.Create))
            {
                XmlWriter me = XmlWriter.Create(fs);
                me.WriteStartDocument();
                me.WriteStartElement("bezeichnungen");
                foreach (var dq in listBezeichnungenEigene)
                {
                    me.WriteStartElement("bezeichnung");
                    me.WriteElementString("guid", dq.guidBezeichnung.ToString());
                    me.WriteElementString("text", dq.sBezeichnung);
                    me.WriteEndElement();
                }

                me.WriteEndElement();
                me.Flush();
            }
            File.Copy(sFileTempBezeichnungen, mStrFullPathConfigBezeichnungenEigene, true);
            #endregion
        }

        /// <summary>
        /// Prüft ob die Bezeichnung noch benutzt wird
        /// </summary>
        /// <param name="db">zu prüfende Bezeichnung</param>
        /// <returns>ist sie benutzt</returns>
        private bool IsBezeichnungInUse(DatenBezeichnung db)
        {
            // Vendor entries are never removed, whether or not any template uses them.
            if (db.fromTORDEREL) return true;
            // Muster builds a new combined list on every call, so this check costs one list copy
            // for each entry tested.
            foreach (DatenMuster dm in Muster)
            {
                foreach (Guid g in dm.guidBezeichnungen)
                {
                    if (g.Equals(db.guidBezeichnung)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft ob die Quelle noch benutzt wird
        /// </summary>
        private bool IsQuelleInUse(DatenQuelle dq)
        {
            if (dq.fromTORDEREL) return true;

            foreach (DatenMuster dm in Muster)
            {
                if (dm.guidQuelle == dq.guidQuelle) return true;
            }
            return false;
        }
        #region Vertraege

        /// <summary>
        /// Schreibt die Musterdaten der Vertäge in die XML
        /// </summary>
        private void SchreibeMustervertraegeEigene()
        {
            string sFileTemp = Path.GetFileNameWithoutExtension(mStrFullPathVertraegeEigeneXML);
            sFileTemp += "_temp.xml";
            sFileTemp = Path.Combine(Path.GetDirectoryName(mStrFullPathVertraegeEigeneXML), sFileTemp);

            using (FileStream fs = new FileStream(sFileTemp, FileMode.Create))
            {
                XmlWriter me = XmlWriter.Create(fs);
                me.WriteStartDocument();
                me.WriteStartElement("vertraege");
                foreach (DatenMuster dm in listMustervertraegeEigene)
                {
                    me.WriteStartElement("vertrag");
                    // DateTime.ToString and Convert.ToDateTime in the readers both use the current
                    // culture. A file written under one culture may therefore not parse under
                    // another.
                    me.WriteElementString("Stand", dm.dtStand.ToString());
                    me.WriteElementString("MusterTyp", dm.eMusterTyp.ToString());

                    me.WriteStartElement("bezeichnungen");
                    foreach (Guid g in dm.guidBezeichnungen)
                    {
                        me.WriteStartElement("bezeichnung");
                        // The element is named "guidBezeichnung", while the readers pass the whole
                        // InnerText of each "bezeichnung" node to new Guid. With this single child
                        // that InnerText is just the GUID text, so writing and reading round-trip.
                        me.WriteElementString("guidBezeichnung", g.ToString());
                        me.WriteEndElement();
                    }
                    me.WriteEndElement();

                    me.WriteElementString("guidMuster", dm.guidMuster.ToString());
                    me.WriteElementString("guidQuelle", dm.guidQuelle.ToString());
                    me.WriteStartElement("rechtsgebiete");
                    foreach (Guid g in dm.guidRechtsgebiete)
                    {
                        me.WriteStartElement("rechtsgebiet");
                        // As with the Bezeichnungen, the reader takes the InnerText of each
                        // "rechtsgebiet" node, which with this single child is the GUID text.
                        me.WriteElementString("guidRechtsgebiet", g.ToString());
                        me.WriteEndElement();
                    }
                    me.WriteEndElement();
                    me.WriteElementString("sFilePath", GetRelativePathForFile(dm.sFilePath));
                    me.WriteElementString("sNotiz", dm.sNotiz);
                    me.WriteElementString("ImportiertAm", dm.dtImportDate.ToString());
                    me.WriteElementString("ImportiertVon", dm.sInitialImportFromUser);

                    me.WriteEndElement();
                }

                me.WriteEndElement();
                me.Flush();
            }
            File.Copy(sFileTemp, mStrFullPathVertraegeEigeneXML, true);
        }

        /// <summary>
        /// Turns a path under Datenpfad into a path relative to it for storage in the XML.
        /// </summary>
        private string GetRelativePathForFile(string pFile)
        {
            // xml contains relative paths if they are in the datapath somewhere
            string sFileRelative = pFile.Replace(Datenpfad, "");
            while (sFileRelative.StartsWith(@"\") || sFileRelative.StartsWith(Path.DirectorySeparatorChar.ToString()))
                sFileRelative = sFileRelative.Remove(0, 1);
            return sFileRelative;
        }

        #endregion

        #region Anschreiben

        /// <summary>
        /// Schreibt die Musterdaten der Anschreiben in die XML
        /// </summary>
        private void SchreibeMusteranschreibenEigene()
        {
            string sFileTemp = Path.GetFileNameWithoutExtension(mStrFullPathAnschreibenEigeneXML);
            sFileTemp += "_temp.xml";
            sFileTemp = Path.Combine(Path.GetDirectoryName(mStrFullPathAnschreibenEigeneXML), sFileTemp);

            using (FileStream fs = new FileStream(sFileTemp, FileMode.Create))
            {
                XmlWriter me = XmlWriter.Create(fs);
                me.WriteStartDocument();
                me.WriteStartElement("dokumente");
                foreach (DatenMuster dm in listMusteranschreibenEigene)
                {
                    me.WriteStartElement("schreiben");
                    me.WriteElementString("Stand", dm.dtStand.ToString());
                    me.WriteElementString("MusterTyp", dm.eMusterTyp.ToString());
                    me.WriteStartElement("bezeichnungen");
                    foreach (Guid g in dm.guidBezeichnungen)
                    {
                        me.WriteStartElement("bezeichnung");
                        me.WriteElementString("guidBezeichnung", g.ToString());
                        me.WriteEndElement();
                    }
                    me.WriteEndElement();
                    me.WriteElementString("guidMuster", dm.guidMuster.ToString());
                    me.WriteElementString("guidQuelle", dm.guidQuelle.ToString());
                    me.WriteStartElement("rechtsgebiete");
                    foreach (Guid g in dm.guidRechtsgebiete)
                    {
                        me.WriteStartElement("rechtsgebiet");
                        me.WriteElementString("guidRechtsgebiet", g.ToString());
                        me.WriteEndElement();
                    }
                    me.WriteEndElement();
                    me.WriteElementString("sFilePath", GetRelativePathForFile(dm.sFilePath));
                    me.WriteElementString("sNotiz", dm.sNotiz);
                    me.WriteElementString("ImportiertAm", dm.dtImportDate.ToString());
                    me.WriteElementString("ImportiertVon", dm.sInitialImportFromUser);
                    me.WriteEndElement();
                }

                me.WriteEndElement();
                me.Flush();
            }
            File.Copy(sFileTemp, mStrFullPathAnschreibenEigeneXML, true);
        }

        #endregion
        #region  Checklisten

        /// <summary>
        /// Schreibt die Musterdaten der Checklisten in die XML
        /// </summary>
        private void SchreibeMusterchecklistenEigene()
        {
            string sFileTemp = Path.GetFileNameWithoutExtension(mStrFullPathChecklistenEigeneXML);
            sFileTemp += "_temp.xml";
            sFileTemp = Path.Combine(Path.GetDirectoryName(mStrFullPathChecklistenEigeneXML), sFileTemp);

            using (FileStream fs = new FileStream(sFileTemp, FileMode.Create))
            {
                XmlWriter me = XmlWriter.Create(fs);
                me.WriteStartDocument();
                me.WriteStartElement("checklisten");
                foreach (DatenMuster dm in listMusterchecklistenEigene)
                {
                    me.WriteStartElement("checkliste");
                    me.WriteElementString("Stand", dm.dtStand.ToString());
                    me.WriteElementString("MusterTyp", dm.eMusterTyp.ToString());
                    me.WriteStartElement("bezeichnungen");
                    foreach (Guid g in dm.guidBezeichnungen)
                    {
                        me.WriteStartElement("bezeichnung");
                        me.WriteElementString("guidBezeichnung", g.ToString());
                        me.WriteEndElement();
                    }
                    me.WriteEndElement();
                    me.WriteElementString("guidMuster", dm.guidMuster.ToString());
                    me.WriteElementString("guidQuelle", dm.guidQuelle.ToString());
                    me.WriteStartElement("rechtsgebiete");
                    foreach (Guid g in dm.guidRechtsgebiete)
                    {
                        me.WriteStartElement("rechtsgebiet");
                        me.WriteElementString("guidRechtsgebiet", g.ToString());
                        me.WriteEndElement();
                    }
                    me.WriteEndElement();
                    me.WriteElementString("sFilePath", GetRelativePathForFile(dm.sFilePath));
                    me.WriteElementString("sNotiz", dm.sNotiz);
                    me.WriteElementString("ImportiertAm", dm.dtImportDate.ToString());
                    me.WriteElementString("ImportiertVon", dm.sInitialImportFromUser);
                    me.WriteEndElement();
                }

                me.WriteEndElement();
                me.Flush();
            }
            File.Copy(sFileTemp, mStrFullPathChecklistenEigeneXML, true);
        }
        #endregion

        internal DatenQuelle AddQuelle(string sQuelle)
        {
            try
            {
                if (!Lock()) return new DatenQuelle();
                LeseMetadatenEigene();
                sQuelle = sQuelle.Trim();
                // Same duplicate rule as for Bezeichnungen: trimmed and case-insensitive over the
                // vendor and own lists. A match is returned and nothing is written.
                foreach (DatenQuelle dq in Quellen)
                {
                    string s1 = dq.sQuelle.Trim().ToLower();
                    string s2 = sQuelle.ToLower();
                    if (s1 != s2) continue;
                    return dq;
                }

                DatenQuelle nq = new DatenQuelle();
                nq.fromTORDEREL = false;
                nq.sQuelle = sQuelle;
                nq.guidQuelle = Guid.NewGuid();

                listQuellenEigene.Add(nq);
                SchreibeMetadatenEigene();
                return nq;
            }
            finally 
            {
                Unlock();
            }
        }

        /// <summary>
        /// Löscht Muster aus der Datenbank
        /// Einzelne Rechtsgebiete werden gelöscht.
        /// Wenn das Muster in gar keinem Rechtsgebiet mehr auftaucht,
        /// wird das Muster komplett gelöscht
        /// </summary>
        internal void LoescheMuster(MusterTyp musterTyp, Guid guidMuster, Guid guidRechtsgebiet)
        {
            try
            {
                if (!Lock()) return;
                int i = 0;

                switch (musterTyp)
                {
                    case MusterTyp.Anschreiben:
                        LeseMusteranschreiben();
                        foreach (DatenMuster dm in listMusteranschreibenEigene)
                        {
                            if (dm.guidMuster == guidMuster)
                            {
                                // With only one legal area left, the template and its file go
                                // together. Otherwise only the legal area named by
                                // guidRechtsgebiet is removed and the template stays.
                                if (dm.guidRechtsgebiete.Count == 1)
                                {
                                    // Muster und Datei löschen
                                    LoescheMusterdatei(dm.sFilePath);
                                    // Removing inside the foreach is allowed only because the
                                    // break follows at once. Without it the enumerator would throw
                                    // on the next MoveNext. The index i counts only the entries
                                    // passed before the match.
                                    listMusteranschreibenEigene.RemoveAt(i);
                                    break;
                                }
                                else
                                {
                                    int j = 0;
                                    // The break right after RemoveAt ends the enumeration before
                                    // the modified list is enumerated again. If no entry matches,
                                    // the list is left unchanged.
                                    foreach (Guid g in dm.guidRechtsgebiete)
                                    {
                                        if (g == guidRechtsgebiet)
                                        {
                                            dm.guidRechtsgebiete.RemoveAt(j);
                                            break;
                                        }
                                        j++;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        // The XML is rewritten even when no template matched guidMuster, which
                        // leaves the content as it was.
                        SchreibeMusteranschreibenEigene();
                        break;

                    case MusterTyp.Checkliste:
                        LeseChecklisten();
                        foreach (DatenMuster dm in listMusterchecklistenEigene)
                        {
                            if (dm.guidMuster == guidMuster)
                            {
                                if (dm.guidRechtsgebiete.Count == 1)
                                {
                                    // Muster und Datei löschen
                                    LoescheMusterdatei(dm.sFilePath);
                                    listMusterchecklistenEigene.RemoveAt(i);
                                    break;
                                }
                                else
                                {
                                    int j = 0;
                                    foreach (Guid g in dm.guidRechtsgebiete)
                                    {
                                        if (g == guidRechtsgebiet)
                                        {
                                            dm.guidRechtsgebiete.RemoveAt(j);
                                            break;
                                        }
                                        j++;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        SchreibeMusterchecklistenEigene();
                        break;

                    case MusterTyp.Vertrag:
                        LeseMustervertraege();
                        foreach (DatenMuster dm in listMustervertraegeEigene)
                        {
                            if (dm.guidMuster == guidMuster)
                            {
                                if (dm.guidRechtsgebiete.Count == 1)
                                {
                                    // Muster und Datei löschen
                                    LoescheMusterdatei(dm.sFilePath);
                                    listMustervertraegeEigene.RemoveAt(i);
                                    break;
                                }
                                else
                                {
                                    int j = 0;
                                    foreach (Guid g in dm.guidRechtsgebiete)
                                    {
                                        if (g == guidRechtsgebiet)
                                        {
                                            dm.guidRechtsgebiete.RemoveAt(j);
                                            break;
                                        }
                                        j++;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        SchreibeMustervertraegeEigene();
                        break;
                }
            }
            finally 
            {
                Unlock();
            }
}

        /// <summary>
        /// Löscht Musterdatei
        /// </summary>
        /// <param name="sFile">Dateipfad</param>
        private void LoescheMusterdatei(string sFile)
        {
            // A missing file is skipped, so the metadata entry can still be removed.
            if (!File.Exists(sFile)) return;
            // The import stores templates as ReadOnly, and File.Delete fails on read-only files,
            // so the attribute has to be cleared first.
            File.SetAttributes(sFile, FileAttributes.Normal);
            File.Delete(sFile);
        }

        private int iLockCounter;
        private bool bOurExternalLock;

        /// <summary>
        /// Takes the lock of the own catalogues: the first call writes the lock file
        /// (eigenemuster\lock.xml, naming user and workstation); nested calls of the same instance
        /// only count. Returns false while another instance or workstation holds the lock file.
        /// </summary>
        public bool Lock()
        {
            if (iLockCounter > 0)
            {
                iLockCounter++;
                return true;
            }

            if (LockedExtern()) return false;

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(mStrFullPathLockFile));
                // CreateNew fails when another instance wrote the file in the meantime.
                using (var fs = new FileStream(mStrFullPathLockFile, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
                {
                    XmlWriter me = XmlWriter.Create(fs);
                    me.WriteStartDocument();
                    me.WriteStartElement("lock");
                    me.WriteElementString("user", Environment.UserName);
                    me.WriteElementString("workstation", Environment.MachineName);
                    me.WriteElementString("since", DateTime.Now.ToString("s"));
                    me.WriteEndElement();
                    me.Flush();
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            bOurExternalLock = true;
            iLockCounter = 1;
            return true;
        }

        /// <summary>
        /// True when a lock file exists that this instance did not write.
        /// </summary>
        private bool LockedExtern()
        {
            return !bOurExternalLock && File.Exists(mStrFullPathLockFile);
        }

        /// <summary>
        /// Releases one Lock call; the last release deletes the lock file. Without a lock held by
        /// this instance nothing happens.
        /// </summary>
        public void Unlock()
        {
            if (iLockCounter == 0) return;
            iLockCounter--;
            if (iLockCounter > 0 || !bOurExternalLock) return;
            bOurExternalLock = false;
            File.Delete(mStrFullPathLockFile);
        }

        /// <summary>
        /// Only the file name part of sDatei is checked, inside the own folder for the given type.
        /// Any type other than Vertrag or Anschreiben is checked against the Checklisten folder.
        /// </summary>
        internal bool MusterdateiValid(string sDatei, MusterTyp musterTyp)
        {
            string sMusterPath;
            if (musterTyp == MusterTyp.Vertrag)
                sMusterPath = Path.Combine(mStrFullPathVertraegeEigene, Path.GetFileName(sDatei));
            else if (musterTyp == MusterTyp.Anschreiben)
                sMusterPath = Path.Combine(mStrFullPathAnschreibenEigene, Path.GetFileName(sDatei));
            else
                sMusterPath = Path.Combine(mStrFullPathChecklistenEigene, Path.GetFileName(sDatei));

            if (File.Exists(sMusterPath)) return false;
            return true;
        }

        #endregion

        internal bool EditMuster(Guid guidMuster, MusterTyp musterTyp, string sDatei, List<DatenBezeichnung> lBezeichnungen, DatenQuelle lQuellen, DateTime dateTime, List<DatenRechtsgebiet> lRechtsgebiete, string sNotiz)
        {
            // Unlike the other entry points there is no try/finally here, so an exception skips
            // Unlock.
            if (!Lock()) return false;

            switch (musterTyp)
            {
                case MusterTyp.Checkliste:
                    LeseChecklisten();
                    break;
                case MusterTyp.Anschreiben:
                    LeseMusteranschreiben();
                    break;
                case MusterTyp.Vertrag:
                    LeseMustervertraege();
                    break;
            }

            var dm = new DatenMuster(); 

            #region Schreiben
            // Checklisten are only rewritten here, never changed, and guidQuelle is set without a
            // null check on lQuellen.
            switch (musterTyp)
            {
                case MusterTyp.Vertrag:
                    for (int i = 0; i < listMustervertraegeEigene.Count; i++)
                    {
                        DatenMuster dmV = listMustervertraegeEigene[i];
                        if (dmV.guidMuster != guidMuster) continue;
                        dm = dmV;
                        dm.guidBezeichnungen.Clear();
                        foreach (DatenBezeichnung b in lBezeichnungen)
                        {
                            dm.guidBezeichnungen.Add(b.guidBezeichnung);
                        }
                        dm.guidRechtsgebiete.Clear();
                        foreach (DatenRechtsgebiet r in lRechtsgebiete)
                        {
                            dm.guidRechtsgebiete.Add(r.guidRechtsgebiet);
                        }
                        dm.guidQuelle = lQuellen.guidQuelle;
                        dm.sNotiz = sNotiz;
                        dm.dtStand = dateTime;
                        // The edited entry is moved to the end of the list, which changes the
                        // element order in the written XML. An unknown guidMuster leaves the list
                        // unchanged, but it is still rewritten.
                        listMustervertraegeEigene.RemoveAt(i);
                        listMustervertraegeEigene.Add(dm);
                        break;
                    }
                    break;
                case MusterTyp.Anschreiben:

                    for (int i = 0; i < listMusteranschreibenEigene.Count; i++)
                    {
                        DatenMuster dmA = listMusteranschreibenEigene[i];
                        if (dmA.guidMuster != guidMuster) continue;
                        dm = dmA;
                        dm.guidBezeichnungen.Clear();
                        foreach (DatenBezeichnung b in lBezeichnungen)
                        {
                            dm.guidBezeichnungen.Add(b.guidBezeichnung);
                        }
                        dm.guidRechtsgebiete.Clear();
                        // The legal areas are reset to the single Guid.Empty entry, so the Count
                        // == 1 deletion rule in LoescheMuster still holds after an edit.
                        dm.guidRechtsgebiete.Add(Guid.Empty);
                        dm.guidQuelle = lQuellen.guidQuelle;
                        dm.sNotiz = sNotiz;
                        dm.dtStand = dateTime;
                        listMusteranschreibenEigene.RemoveAt(i);
                        listMusteranschreibenEigene.Add(dm);
                        break;
                    }
                    break;
            }
            switch (musterTyp)
            {
                case MusterTyp.Checkliste:
                    SchreibeMusterchecklistenEigene();
                    break;
                case MusterTyp.Anschreiben:
                    SchreibeMusteranschreibenEigene();
                    break;
                case MusterTyp.Vertrag:
                    SchreibeMustervertraegeEigene();
                    break;
            }
            #endregion

            Unlock();
            return true;
        }

        /// <summary>
        /// Removes the lock file whoever wrote it, e.g. one left behind by a program that ended
        /// without releasing it.
        /// </summary>
        internal void ForceUnlock()
        {
            iLockCounter = 0;
            bOurExternalLock = false;
            if (File.Exists(mStrFullPathLockFile)) File.Delete(mStrFullPathLockFile);
        }

        internal string GetRechtsgebietTorderelXML()
        {
            return mStrFullPathConfigRechtsgebieteTORDEREL;
        }

        private static string CorrectFilePathOfTorderelTemplateForPro(string filePath)
        {
            // null is passed through unchanged. Replace removes every occurrence of the segment,
            // not just the first one.
            if (filePath == null) return null;

            return filePath.Replace("vertraege\\", String.Empty);
        }
        #endregion
    }
}
