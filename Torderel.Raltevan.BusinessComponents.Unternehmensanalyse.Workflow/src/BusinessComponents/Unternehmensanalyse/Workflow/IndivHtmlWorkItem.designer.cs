using Torderel.Framework.WorkItemModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    partial class IndivHtmlWorkItem
    {
        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingSaveAs")]
        public void SaveVorlage(object sender, Torderel.Framework.EventModel.DataEventArgs<System.Collections.Generic.IList<string>> listvorlagenname)
        {
            if (! CheckVorlagenname(listvorlagenname, false))
            {
                return;
            }  
            indivSettings.Vorlagenname = listvorlagenname.Data[0];

            int t0jahr = -1;
            if (null != indivSettings.Spaltensettings)
            {
                foreach (Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ISpaltenSettings spaltensetting in indivSettings.Spaltensettings)
                {
                    t0jahr = System.Math.Max(t0jahr, spaltensetting.DatumVonActual);
                    t0jahr = System.Math.Max(t0jahr, spaltensetting.DatumVonVergleich);
                }
            }
            indivSettings.T0Jahr = t0jahr > 19000000 ? t0jahr/10000 : -1;

            this.SaveIndivSettings();

            indivSettings.T0Jahr = 0;
            indivSettings.Vorlagenname = "";
        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingRenameAsCall")]
        public void RenameVorlageCaller(object sender, Torderel.Framework.EventModel.DataEventArgs<string> fallidvorlagenname)
        {
            if (null == fallidvorlagenname || string.IsNullOrEmpty(fallidvorlagenname.Data))
            {
                return;
            }  
            IndivVorlSaveWorkItem vorlagesaveworkitem = base.WorkItems.Get<IndivVorlSaveWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem") ?? base.WorkItems.AddNew<IndivVorlSaveWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem");
            if (null != vorlagesaveworkitem)
            {
                vorlagesaveworkitem.FallIdVorlagenname = fallidvorlagenname.Data;
                vorlagesaveworkitem.Run();
            }
        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingRenameAs")]
        public void RenameVorlage(object sender, Torderel.Framework.EventModel.DataEventArgs<System.Collections.Generic.IList<string>> listvorlagenname)
        {
            if (!CheckVorlagenname(listvorlagenname, true))
            {
                return;
            }            

            if (indivHtmlService.RenameVorlage(listvorlagenname.Data[0]))
            {
                int pos = listvorlagenname.Data[0].IndexOf(';');
                if (pos != -1)
                {
                    System.Data.DataRow datarow = this.FindRowInTable(listvorlagenname.Data[0].Substring(0, pos));
                    if (null != datarow)
                    {
                        datarow[1] = listvorlagenname.Data[0].Substring(pos + 1);
                    }
                }
            }
        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingDeleteCall")]
        public void DeleteVorlage(object sender, Torderel.Framework.EventModel.DataEventArgs<string> fallid)
        {
            if (null == indivHtmlService || null == fallid || string.IsNullOrEmpty(fallid.Data))
            {
                return;
            }  

            if (Torderel.Framework.Messages.MessageResult.Yes == base.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00032"))
            {
                if (indivHtmlService.DeleteVorlage(fallid.Data))
                {
                    var datarow = this.FindRowInTable(fallid.Data);
                    datarow?.Delete();
                }
            }
        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingImportCall")]
        public void ImportVorlage(object sender, Torderel.Framework.EventModel.DataEventArgs<string> vorlagenfilename)
        {
            if (null == indivHtmlService || null == vorlagenfilename || string.IsNullOrEmpty(vorlagenfilename.Data))
            {
                return;
            }  

            int version;
            string importstring = InterpretDatei(vorlagenfilename.Data, out version);
            
            if (-1 == version)
            {
                base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00035");
                return;
            }
            if (3 > version)
            {
                base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00034");
                return;
            }

            IndivVorlVerwaltWorkItem vorlverwaltworkitem = base.WorkItems.Get<IndivVorlVerwaltWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlVerwaltWorkItem");
            if (null != vorlverwaltworkitem)
            {
                System.Data.DataTable alldatatable = vorlverwaltworkitem.VorlagenDataTable;
                if (null == alldatatable)
                {
                    return;
                }

                string vorlagenonlyfilename = System.IO.Path.GetFileNameWithoutExtension(vorlagenfilename.Data);
                if (string.IsNullOrEmpty(vorlagenonlyfilename))
                {
                    return;
                }

                bool exists = this.ExistsVorlage(alldatatable, vorlagenonlyfilename);
                if (exists)
                {
                    // Datei mit gleichem Namen vorhanden, Abfrage
                    if (Torderel.Framework.Messages.MessageResult.Cancel == base.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00036"))
                    {
                        return;
                    }

                    // Rename
                    IndivVorlSaveWorkItem vorlagesaveworkitem = base.WorkItems.Get<IndivVorlSaveWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem") ?? base.WorkItems.AddNew<IndivVorlSaveWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem");
                    if (null != vorlagesaveworkitem)
                    {
                        vorlageNewName = "";    
                        vorlagesaveworkitem.FallIdVorlagenname = "egal"; // keine Doppelten Anderer Fälle, durch Rückgriff auf Tabelle, Fall gleich, immer einmalige Warnung 
                        vorlagesaveworkitem.Run();

                        if (!string.IsNullOrEmpty(vorlageNewName))
                        {
                            // Neuer Name
                            int pos = importstring.IndexOf("|;;;|", System.StringComparison.Ordinal);
                            if (pos != -1)
                            {
                                int timeposold = importstring.Substring(0, pos).IndexOf(',');
                                if (-1 != timeposold)
                                {
                                    importstring = importstring.Remove(timeposold + 1, pos - timeposold - 1).Insert(timeposold + 1, vorlageNewName);
                                }
                            }
                            exists = false;
                            vorlageNewName = "";
                        }
                    }
                }
                
                // Import
                if (exists)
                {
                    return;
                }

                if (indivHtmlService.ImportVorlage(importstring))
                {
                    System.Data.DataTable vorlagendatatable = indivHtmlService.GetAllVorlagenNames();
                    if (null != vorlagendatatable)
                    {
                        alldatatable.Rows.Clear();
                        foreach (System.Data.DataRow dr in vorlagendatatable.Rows)
                        {
                            var drTotal = alldatatable.NewRow();
                            drTotal[0] = (short)dr[0];
                            drTotal[1] = dr[1] as string;
                            alldatatable.Rows.Add(drTotal);
                        }
                    }
                }
            }

            vorlageNewName = "";

        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingNewName")]
        public void NewNameVorlage(object sender, Torderel.Framework.EventModel.DataEventArgs<System.Collections.Generic.IList<string>> listvorlagenname)
        {
            if (!CheckVorlagenname(listvorlagenname, false))
            {
                return;
            }

            vorlageNewName = listvorlagenname.Data[0];       
        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingExportCall")]
        public void ExportVorlage(object sender, Torderel.Framework.EventModel.DataEventArgs<int> fallid)
        {
            if (null == indivHtmlService || null == fallid || 0 >= fallid.Data)
            {
                return;
            }

            var result = indivHtmlService.GetVorlageDbEinstellung(fallid.Data, false);
            if (null != result && null != result.Value)
            {
                this.temporaryExportSettings = result.Value;
                if (null != this.IndivFileSaveDialogCall)
                {
                    if (!string.IsNullOrEmpty(this.temporaryExportSettings.Vorlagenname))
                    {
                        this.IndivFileSaveDialogCall(this, new Torderel.Framework.EventModel.DataEventArgs<string>(this.temporaryExportSettings.Vorlagenname));
                    }
                }
            }
        }
        
        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivFileSaveDlgResult")]
        public void ExportVorlageSave(object sender, Torderel.Framework.EventModel.DataEventArgs<string> filename)
        {
            if (null == this.temporaryExportSettings || null == filename || string.IsNullOrEmpty(filename.Data))
            {
                return;
            }

            string dateinhalt = "[Allgemein]" + "\r\nVersion=4.0" + "\r\nT0_Year=" + this.temporaryExportSettings.T0Jahr + "\r\n[Coloumn_Data]\r\n";
            if (null != this.temporaryExportSettings.Spaltensettings)
            {
                foreach (Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ISpaltenSettings spaltensetting in this.temporaryExportSettings.Spaltensettings)
                {
                    string spaltennr = (spaltensetting.Spaltennummer - 1).ToString("D", System.Globalization.CultureInfo.InvariantCulture);
                    dateinhalt += "ZMSDNR_" + spaltennr + "=" + spaltensetting.Berater + "|" + spaltensetting.Mandant + "\r\n";
                    dateinhalt += "VglArt_" + spaltennr + "=" + spaltensetting.Vergleichsart + "\r\n";

                    bool trendWritten = false;
                    if (spaltensetting.TrendDurchsettings != null && spaltensetting.TrendDurchsettings.Count > 0)
                    {
                        if (3 == spaltensetting.Vergleichsart || 4 == spaltensetting.Vergleichsart)
                        {
                            int trendkey = 0;
                            foreach (Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ITrendDurchPeriodInfo trendDurch in spaltensetting.TrendDurchsettings)
                            {
                                dateinhalt += "ANAZR_" + spaltennr + "_" + trendkey + "=" + trendDurch.DateFrom + " " + trendDurch.DateTo + " " + trendDurch.HiLoKey + "\r\n";
                                trendkey++;
                            }
                            trendWritten = true;
                        }
                    }

                    if (!trendWritten)
                    {
                        dateinhalt += "ANAZR_" + spaltennr + "=" + spaltensetting.DatumVonActual + " " + spaltensetting.DatumBisActual + " "+ spaltensetting.HiLoKeyActual + "\r\n";
                        if (spaltensetting.DatumVonVergleich > 0)
                        {
                            dateinhalt += "VGLZR_" + spaltennr + "=" + spaltensetting.DatumVonVergleich + " " + spaltensetting.DatumBisVergleich + " " + spaltensetting.HiLoKeyVergleich + "\r\n";
                        }
                    }
                    if (spaltensetting.ProzentVariable > 0)
                    {
                        dateinhalt += "PROZBA_" + spaltennr + "=" + spaltensetting.ProzentVariable + "\r\n";
                    }
                }
            }

            System.IO.File.WriteAllText(filename.Data, dateinhalt);
        }

        [Torderel.Framework.EventModel.EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorschauDlgOk")]
        public void VorschauLaden(object sender, Torderel.Framework.EventModel.DataEventArgs<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IIndivSettings> indivSettingsVorschauArgs)
        {
            if (null != indivHtmlService && null != indivSettingsVorschauArgs && null != indivSettingsVorschauArgs.Data)
            {
                indivSettingsVorschauArgs.Data.NewT0Jahr = 0;
                indivSettingsVorschauArgs.Data.T0Jahr = 0;
                indivSettingsVorschauArgs.Data.Vorlagenname = "";
                indivSettingsVorschauArgs.Data.FallId = indivSettings.FallId;
                foreach (var spaltensettings in indivSettingsVorschauArgs.Data.Spaltensettings)
                {
                    if (spaltensettings.TrendDurchId > 0)
                    {
                        spaltensettings.TrendDurchId = 0;    // Immer neu anlegen  
                    }
                }
                indivSettingsVorschauArgs.Data.BmId = indivSettings.BmId; // Vorlagen unabhängig
                indivSettingsVorschauArgs.Data.CopyStartUpData(indivSettings.CloneStartUpData());
                indivSettings = indivSettingsVorschauArgs.Data;
                base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivHtmlSettings"] = indivSettings;
            }
        }
    }
}
