namespace Torderel.Ixrenex.VVpro.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal only so the type cannot be created from outside. All members
        /// are static, and the attribute silences the analyzer warning about the constructor never
        /// being called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Common() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The instance is created lazily and without a lock. Two threads arriving together
                // may each build a manager, and the later assignment is the one kept. Callers must
                // not rely on getting one and the same instance on every call.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manifest name must equal the embedded resource name, which is the
                    // default namespace plus the .resx file name. If they differ, nothing fails
                    // here; the first GetObject or GetString call throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torderel.Ixrenex.VVpro.Resources.Common", typeof(Common).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // While this is null, ResourceManager falls back to the calling thread's
                // CurrentUICulture. A lookup then goes from the specific culture to its neutral
                // culture and finally to the invariant resources.
                return resourceCulture;
            }
            set {
                // This value is shared by all threads and all properties of this class. Setting it
                // changes every later lookup, not just lookups on the calling thread.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap anhang {
            get {
                // GetObject returns null when no resource has this name, and the cast passes that
                // null through. The failure then shows up later, at the first use of the image. If
                // the stored entry has a different type, the cast throws InvalidCastException
                // instead.
                object obj = ResourceManager.GetObject("anhang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap antrag_nicht_verknuepft {
            get {
                object obj = ResourceManager.GetObject("antrag_nicht_verknuepft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap antrag_verknuepft {
            get {
                object obj = ResourceManager.GetObject("antrag_verknuepft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap beleg_mit_anhang {
            get {
                object obj = ResourceManager.GetObject("beleg_mit_anhang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap beleg_ohne_anhang {
            get {
                object obj = ResourceManager.GetObject("beleg_ohne_anhang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Byte[].
        /// </summary>
        public static byte[] bzst_elma5_commontypes_v1 {
            get {
                // The key must match the .resx entry name exactly, including case as
                // ResourceManager compares by default. A null result means the schema resource is
                // missing, not that it is empty.
                object obj = ResourceManager.GetObject("bzst_elma5_commontypes_v1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Byte[].
        /// </summary>
        public static byte[] bzst_elma5_goodsdescriptiontypes_v1 {
            get {
                object obj = ResourceManager.GetObject("bzst_elma5_goodsdescriptiontypes_v1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Byte[].
        /// </summary>
        public static byte[] bzst_elma5_isotypes_v1 {
            get {
                object obj = ResourceManager.GetObject("bzst_elma5_isotypes_v1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Byte[].
        /// </summary>
        public static byte[] bzst_elma5_ustveu_v1 {
            get {
                object obj = ResourceManager.GetObject("bzst_elma5_ustveu_v1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Byte[].
        /// </summary>
        public static byte[] bzst_elma5_ustveu_vatrefundapplication_v1 {
            get {
                object obj = ResourceManager.GetObject("bzst_elma5_ustveu_vatrefundapplication_v1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Byte[].
        /// </summary>
        public static byte[] bzst_elma5_v1 {
            get {
                // All six bzst_elma5 schemas are separate entries. Code that loads them together
                // needs each one present, because a missing entry comes back as null here.
                object obj = ResourceManager.GetObject("bzst_elma5_v1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdDigiBeleg {
            get {
                // GetString returns null for an unknown key. It throws InvalidOperationException
                // if the entry exists but is not a string.
                return ResourceManager.GetString("CmdDigiBeleg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdGeschPartnerVerw_LieferantListe {
            get {
                return ResourceManager.GetString("CmdGeschPartnerVerw_LieferantListe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdKontoBuchung {
            get {
                return ResourceManager.GetString("CmdKontoBuchung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdKontoInformation {
            get {
                return ResourceManager.GetString("CmdKontoInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdVerwaltI {
            get {
                // CmdVerwaltI and CmdVerwaltIWJonly are two separate entries. Changing one does
                // not change the other.
                return ResourceManager.GetString("CmdVerwaltI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdVerwaltIWJonly {
            get {
                return ResourceManager.GetString("CmdVerwaltIWJonly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CmdZusatzInfosGet {
            get {
                return ResourceManager.GetString("CmdZusatzInfosGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string CtxBnrMnrWjBegin {
            get {
                // The returned text is whatever the current resource culture holds. A
                // culture-specific .resx can therefore override it.
                return ResourceManager.GetString("CtxBnrMnrWjBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Torderel_Ixrenex_VVpro_CopyAll_Text {
            get {
                // The resource name contains dots, while the property name replaces them with
                // underscores because dots are not allowed in identifiers. The string passed here
                // must keep the original dotted name, or the lookup returns null.
                return ResourceManager.GetString("Torderel.Ixrenex.VVpro.CopyAll_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Torderel_Ixrenex_VVpro_ToolWindow_Navigation_Text {
            get {
                // This key is also dotted. The property name uses underscores only for that
                // reason.
                return ResourceManager.GetString("Torderel.Ixrenex.VVpro.ToolWindow.Navigation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Torderel_EUVV_Validate_Image {
            get {
                object obj = ResourceManager.GetObject("Torderel.EUVV.Validate_Image", resourceCulture);
                // This key is also dotted. It is read as a Bitmap, so a missing entry yields null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Torderel_EUVV_Validate_Text {
            get {
                return ResourceManager.GetString("Torderel.EUVV.Validate_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fi_filter {
            get {
                object obj = ResourceManager.GetObject("fi_filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Filter_Button {
            get {
                object obj = ResourceManager.GetObject("Filter_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Help_ActiveWindow_Text {
            get {
                return ResourceManager.GetString("Help.ActiveWindow_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Help_InformationDatabase_Hint {
            get {
                return ResourceManager.GetString("Help.InformationDatabase_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Help_InformationDatabase_Text {
            get {
                return ResourceManager.GetString("Help.InformationDatabase_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Help_LEXInformPro_Image {
            get {
                object obj = ResourceManager.GetObject("Help.LEXInformPro_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Help_LEXInformPro_Text {
            get {
                return ResourceManager.GetString("Help.LEXInformPro_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap information {
            get {
                object obj = ResourceManager.GetObject("information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap paket_nicht_verknuepft {
            get {
                object obj = ResourceManager.GetObject("paket_nicht_verknuepft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap paket_verknuepft {
            get {
                object obj = ResourceManager.GetObject("paket_verknuepft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht ein lokalisiertes Symbol.
        /// </summary>
        public static System.Drawing.Icon PI_Vorsteuerverguetung {
            get {
                // This entry is read as an Icon, not a Bitmap, so it must be stored in the .resx
                // as an icon. Otherwise the cast throws InvalidCastException.
                object obj = ResourceManager.GetObject("PI_Vorsteuerverguetung", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SI_Fehler {
            get {
                object obj = ResourceManager.GetObject("SI_Fehler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string SpCmd_MdtDaten_GetAllgMdtDaten {
            get {
                // The command pattern is returned verbatim from the resources. Editing it in the
                // .resx changes what the caller runs against the database, without any change to
                // compiled code.
                return ResourceManager.GetString("SpCmd_MdtDaten_GetAllgMdtDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tree_folder {
            get {
                object obj = ResourceManager.GetObject("tree_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tree_leef {
            // "tree_leef" is the entry name as stored. Both the key and the property name must
            // stay in step with the .resx file.
            get {
                object obj = ResourceManager.GetObject("tree_leef", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageAntrag {
            get {
                // Template text is returned as stored, in the culture chosen above. Any
                // placeholders in it are filled in by the callers of this property.
                return ResourceManager.GetString("VorlageAntrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageAntragZustellvertreterBlock {
            get {
                return ResourceManager.GetString("VorlageAntragZustellvertreterBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageBasisdaten {
            get {
                return ResourceManager.GetString("VorlageBasisdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageBeleg {
            get {
                return ResourceManager.GetString("VorlageBeleg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageBetraegeDokument {
            get {
                return ResourceManager.GetString("VorlageBetraegeDokument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageELMA5 {
            get {
                return ResourceManager.GetString("VorlageELMA5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageImportInformation {
            get {
                return ResourceManager.GetString("VorlageImportInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlagePurchaseInformation {
            get {
                return ResourceManager.GetString("VorlagePurchaseInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageVATRefundApplication {
            get {
                return ResourceManager.GetString("VorlageVATRefundApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VorlageVATRefundApplicationMandant {
            get {
                return ResourceManager.GetString("VorlageVATRefundApplicationMandant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_BelegVerknuepufung_Delete_Text {
            get {
                // The key is spelled "Verknuepufung" to match the .resx entry. Changing the
                // spelling on only one side makes this property return null.
                return ResourceManager.GetString("VVpro.Antrag.BelegVerknuepufung.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_Copy_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.Copy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_CreateKorrektur_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.CreateKorrektur_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_Delete_MitBelege_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.Delete.MitBelege_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_Delete_OhneBelege_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.Delete.OhneBelege_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_Duplizieren_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.Duplizieren_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_New_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.New_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antrag_Open_Text {
            get {
                return ResourceManager.GetString("VVpro.Antrag.Open_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antragspaket_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Antragspaket.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antragspaket_Duplizieren_Text {
            get {
                return ResourceManager.GetString("VVpro.Antragspaket.Duplizieren_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antragspaket_Neu_Text {
            get {
                return ResourceManager.GetString("VVpro.Antragspaket.Neu_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Antragspaket_Open_Text {
            get {
                return ResourceManager.GetString("VVpro.Antragspaket.Open_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_ApplicationSpecific_Text {
            get {
                return ResourceManager.GetString("VVpro.ApplicationSpecific_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Bankkonto_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Bankkonto.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Beleg_Copy_Text {
            get {
                return ResourceManager.GetString("VVpro.Beleg.Copy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Beleg_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Beleg.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Beleg_New_Text {
            get {
                return ResourceManager.GetString("VVpro.Beleg.New_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Beleg_Open_Text {
            get {
                return ResourceManager.GetString("VVpro.Beleg.Open_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_CopyPopupMenu_Text {
            get {
                return ResourceManager.GetString("VVpro.CopyPopupMenu_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_CopySelection_Text {
            get {
                return ResourceManager.GetString("VVpro.CopySelection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Edit_ApplicationSpecific_Text {
            get {
                return ResourceManager.GetString("VVpro.Edit.ApplicationSpecific_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Edit_ApplicationSpecificFilter_Text {
            get {
                return ResourceManager.GetString("VVpro.Edit.ApplicationSpecificFilter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_EingabenUebersichtErstellen_Text {
            get {
                return ResourceManager.GetString("VVpro.EingabenUebersichtErstellen_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_File_ApplicationSpecific_Text {
            get {
                return ResourceManager.GetString("VVpro.File.ApplicationSpecific_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_File_CorporateTax_Text {
            get {
                return ResourceManager.GetString("VVpro.File.CorporateTax_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Group_Text {
            get {
                return ResourceManager.GetString("VVpro.Group_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Leistungsbeschreibung_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Leistungsbeschreibung.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Lieferant_Remove_Text {
            get {
                return ResourceManager.GetString("VVpro.Lieferant.Remove_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Others_ApplicationSpecific1_Text {
            get {
                return ResourceManager.GetString("VVpro.Others.ApplicationSpecific1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Others_ApplicationSpecific2_Text {
            get {
                return ResourceManager.GetString("VVpro.Others.ApplicationSpecific2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Paket_AntragVerknuepfung_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Paket.AntragVerknuepfung.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Unternehmensaktivitaet_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Unternehmensaktivitaet.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_View_ApplicationSpecificPanel_Text {
            get {
                return ResourceManager.GetString("VVpro.View.ApplicationSpecificPanel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_View_StandardToolbar_Text {
            get {
                return ResourceManager.GetString("VVpro.View.StandardToolbar_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_View_StartPage_Text {
            get {
                return ResourceManager.GetString("VVpro.View.StartPage_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string VVpro_Zustellvertreter_Delete_Text {
            get {
                return ResourceManager.GetString("VVpro.Zustellvertreter.Delete_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject("warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string Window_HideAllContextWindows_Text {
            get {
                return ResourceManager.GetString("Window.HideAllContextWindows_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ZusatzSpaltenUeberschriftPaketAuswertung {
            get {
                // The headers here must line up one-to-one with the column list in
                // ZusatzTabellenSpaltenFuerPaketauswertung. Adding or removing a column in one
                // entry alone shifts every header after it.
                return ResourceManager.GetString("ZusatzSpaltenUeberschriftPaketAuswertung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ZusatzTabellenSpaltenFuerPaketauswertung {
            get {
                // The column list for package reports comes from the resources. Its shape has to
                // agree with whatever code splits it up and with the header entry
                // ZusatzSpaltenUeberschriftPaketAuswertung.
                return ResourceManager.GetString("ZusatzTabellenSpaltenFuerPaketauswertung", resourceCulture);
            }
        }
    }
}
