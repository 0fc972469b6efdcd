namespace Torderel;



/// <summary>
///   Ein stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
/// </summary>
// Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse automatisch generiert
// -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
// Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen dann ResGen
// mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
internal class CtiSimResource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal CtiSimResource() {
    }
    
	/// <summary>
	///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
	/// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CTISimulator.CtiSimResource", typeof(CtiSimResource).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
	/// <summary>
	///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
	///   Ressourcenzuordnungssuchen mithilfe dieser stark typisierten Ressourcenklasse.
	/// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
	/// <summary>
	///   Sucht die lokalisierte Zeichenfolge ErrorTelefonieNotFound.
	/// </summary>
    internal static string ErrorTelefonieNotFound {
        get {
            return ResourceManager.GetString("ErrorTelefonieNotFound", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Sucht die lokalisierte Zeichenfolge HelpContent.
    /// </summary>
    internal static string HelpContent {
        get {
            return ResourceManager.GetString("HelpContent", resourceCulture);
        }
    }
}
