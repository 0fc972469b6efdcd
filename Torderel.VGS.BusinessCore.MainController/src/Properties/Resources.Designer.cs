namespace Torderel.VGS.BusinessCore.MainController.Properties
{
    using System.Reflection;

    /// <summary>
    ///   Helper-Klasse für den Zugriff auf lokalisierbare Zeichenfolgen.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Torderel.VGS.BusinessCore.MainController.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Icon FI_Datei_leer_Fragezeichen
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Datei_leer_Fragezeichen", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Datei_LEXinform
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Datei_LEXinform", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Datei_Loeschen
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Datei_Loeschen", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Datei_Tree
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Datei_Tree", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Internet
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Internet", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Ordner_Tree
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Ordner_Tree", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Verknuepfung
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Verknuepfung", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FI_Vorlage
        {
            get
            {
                object obj = ResourceManager.GetObject("FI_Vorlage", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
