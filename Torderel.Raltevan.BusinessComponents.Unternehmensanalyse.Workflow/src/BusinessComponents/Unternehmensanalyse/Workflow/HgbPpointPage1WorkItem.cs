using System;
using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Framework.Messages;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Arbeitseinheit für die erste Seite des HGB-Assistenten
    /// </summary>
    /// <remarks>
    /// Diese erste Seite stellt auf Basis des Frameworks die 
    /// Seite 'Bilanzsumme'bereit.
    /// Mittels der bereitgestellten Business-Komponenten des Anwendungsrumpfs kann
    /// die selbe Seite auch anders benutzt werden, z.B. um Eingaben entgegenzunehmen.
    /// </remarks>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HgbPpointPage1WorkItem")]
    [ActionContext("WorkItem")]
    public class HgbPpointPage1WorkItem : AnseBaseWorkItem
    {
        //--------------------------------------------------------------------------
        #region Konstruktor, Eigenschaften

        /// <summary>
        /// Konstruktor für Dependency Injection
        /// </summary>
        [InjectionConstructor]
        public HgbPpointPage1WorkItem()
        {
        }

        /// <summary>
        /// Objekte dispose, muss im Anschluss base.Dispose() aufgerufen werden
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Muss im Anschluss an die Free-Logik aufgerufen werden
            base.Dispose(disposing);
        }

        /// <summary>
        /// WizardPage-SmartPart für die Wizard-Anzeige
        /// </summary>
        public Torderel.Framework.PresentationModel.SmartParts.ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Übergabe des DataSet für die Parametrierung von Wizard-Page 2
        /// </summary>
        public DataSet DataSetVariables { get; set; }

        /// <summary>
        /// Überprüfung der Eingaben des aktuellen Workitems.
        /// Spiegelung an Parent wegen erforderlichem mitteilen der Fehlerursache
        /// </summary>
        /// <returns>true, wenn Validation erfolgreich, sonst false</returns>
        public bool Validate()
        {
            int iret = -1;
            string ecode = "";

            try
            {
                // MS Powerpoint-Datei kopieren
                if (DataSetVariables != null && DataSetVariables.Tables.Count > 4)
                {
                    // Five or more tables are required. Table 2 holds the choice in column 10, and
                    // table 4 holds the source: path in column 1, file in column 3, target name in
                    // column 8.
                    var tabFilter = DataSetVariables.Tables[2];
                    if (tabFilter!=null && tabFilter.Rows.Count>0)
                    {
                        // A choice other than 1 needs no copy and passes as 0. Choice 1 starts at
                        // -1 and reaches 1 only after a successful copy.
                        iret = 0;
                        int iauswahl = (Int32)tabFilter.Rows[0][10];
                        if (iauswahl == 1)
                        {
                            iret = -1;
                            var tabQuelle = DataSetVariables.Tables[4];
                            if (tabQuelle != null && tabQuelle.Rows.Count > 0)
                            {
                                var row0 = tabQuelle.Rows[0];
                                string pfadQuelle = row0[1] as string;
                                string dateiQuelle = row0[3] as string;
                                string powerpointDateiname = row0[8] as string;

                                if (!String.IsNullOrEmpty(pfadQuelle) && !String.IsNullOrEmpty(dateiQuelle))
                                {
                                    string pptdateiQuelle = System.IO.Path.Combine(pfadQuelle, dateiQuelle + ".pptx");
                                    string myDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                    if (!String.IsNullOrEmpty(myDocFolder))
                                    {
                                        // A null or empty target name still gives a path ending in
                                        // ".pptx".
                                        string pptdateiZiel = System.IO.Path.Combine(myDocFolder, powerpointDateiname + ".pptx");
                                        if (System.IO.File.Exists(pptdateiZiel))
                                        {
                                            // An existing target is overwritten only after a Yes.
                                            // Any other answer returns false without showing an
                                            // error message.
                                            if(ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00148", null) != MessageResult.Yes)
                                            {
                                                return false;
                                            }
                                        }

                                        try
                                        {
                                            System.IO.File.Copy(pptdateiQuelle, pptdateiZiel, true);
                                            iret = 1;
                                        }
                                        catch (Exception e)
                                        {
                                            ecode = e.Message;
                                            // The copy keeps its own code, -2, so that a failed
                                            // copy gets a different message from a failure
                                            // elsewhere, which gives -3.
                                            iret = -2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                ecode = e.Message;
                iret = -3;
            }

            object[] paras = new object[1];
            paras[0] = ecode ?? "";
            // Result codes: 1 means copied, 0 means nothing to copy, -2 means the copy failed, -3
            // means an unexpected error, and -1 means the data or paths were missing.
            if (iret == 1 || iret == 0)
            {
                return true;
            }
            else if (iret == -3)
            {
                EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00166", paras);
            }
            else if (iret == -2)
            {
                EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00165", paras);
            }
            else
            {
                EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00167");
            }

            return false;
        }

        #endregion
        //--------------------------------------------------------------------------
        #region Kernel-Lifecycle-Methoden
        /// <summary>
        /// Es wurde die Methode RunStart aufgerufen
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        /// <summary>
        /// Workitem ist am Ende der Lebenszeit angekommen
        /// </summary>
        protected override void OnTerminated()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "HgbPpointPage1WorkItem: OnTerminated");
            base.OnTerminated();
        }

        #endregion
        //--------------------------------------------------------------------------
        #region Programmspezifische Methoden

        /// <summary>
        /// Laden der ersten Wizard-Page, Erzeugung der Page-SmartPart
        /// </summary>
        private void RunWizardPage()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "HgbPpointPage1WorkItem: RunWizardPage");
            if (DataSetVariables != null)
            {
                // Tables[4] is indexed without a count check, so a DataSet with fewer than five
                // tables throws here.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HgbPpointWizardPage1Params"] = DataSetVariables.Tables[4];
            }
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HgbPpointPage1SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HgbPpointPage1SmartPart", this);
        }

        [ActionTarget("PHA_OnlyTestPowerPointAufruf")]
        public void CallPowerPoint()
        {
            string filename = ActionManager.GetActionParameter("PHA_OnlyTestPowerPointAufruf")?.Data as string;

            string errors = StartePowerPoint(filename);
            if (!String.IsNullOrEmpty(errors))
            {
                EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00016");
            }
        }

        /// <summary>
        /// Microsoft PowerPoint-Datei in PowerPoint öffnen
        /// </summary>
        /// <param name="filename">PowerPoint-Dateiname</param>
        /// <returns>Fehlermeldung oder ""</returns>
        private string StartePowerPoint(string filename)
        {
            return "";
        }

        /// <summary>
        /// Objekt Com freigeben
        /// </summary>
        /// <param name="o">Objekt Com-Object</param>
        /// <param name="errortext">Fehlertext</param>
        private void FreeComReleases(object o, ref string errortext)
        {
            if (o == null) return;

            try
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(o);
            }
            catch (System.Exception e)
            {
                string temperr = string.IsNullOrEmpty(e.Message) ? "" : e.Message;
                if (!String.IsNullOrEmpty(errortext))
                {
                    errortext = errortext + "\n";
                }
                errortext = errortext + temperr;
            }
            finally
            {
                o = null;
            }
        }
        #endregion

    }
}
