using System.Collections.Generic;
using System.Threading;
namespace Torderel
{
 /// <summary>
 /// Maps English UI texts to German or Dutch. English is the fallback for any other language and
 /// for any missing key.
 /// </summary>
 public class Translator
 {
  public Translator()
  {
   // Keeps the primary language part of the LCID. de-DE 0x0407 (1031) and de-AT 0x0C07 (3079) give
   // 7. nl-NL 0x0413 (1043) and nl-BE 0x0813 (2067) give 19. This follows CurrentCulture, not
   // CurrentUICulture.
   mLanguageId = Thread.CurrentThread.CurrentCulture.LCID % 256;
   InitializeTranslations();
  }
  /// <summary>
  /// The indexer overwrites, so running this again only refreshes entries, and the same dictionary
  /// instances stay registered.
  /// </summary>
  protected void InitializeTranslations()
  {
   cGermanTranslations["Automatically register all calls"] = "Alle Anrufe automatisch registrieren";
   cGermanTranslations["Callnote"] = "Anrufnotiz";
   cGermanTranslations["Configure proxy"] = "Proxy konfigurieren";
   cGermanTranslations["Configure Proxy"] = "Proxy Konfigurieren";
   cGermanTranslations["credentials"] = "Anmeldeinformationen";
   cGermanTranslations["Email / Phone"] = "E-Mail / Telefon";
   cGermanTranslations["Enter your credentials"] = "Geben Sie Ihre Anmeldedaten ein";
   cGermanTranslations["Failed to load Torderel recognition data"] = "Torderel-Erkennungsdaten konnten nicht geladen werden";
   cGermanTranslations["Failed to sign in"] = "Anmeldung fehlgeschlagen";
   cGermanTranslations["Keep me signed in"] = "Bleiben Sie angemeldet";
   cGermanTranslations["Logs"] = "Logs";
   cGermanTranslations["no proxy has been configured"] = "es wurde kein Proxy konfiguriert";
   cGermanTranslations["Password"] = "Passwort";
   cGermanTranslations["Port"] = "Netzwerkport";
   cGermanTranslations["Proxy requires authentication"] = "Proxy erfordert Authentifizierung";
   cGermanTranslations["Quit"] = "Beenden";
   cGermanTranslations["Server"] = "Server";
   cGermanTranslations["Show logs"] = "Logs anzeigen";
   cGermanTranslations["Sign In"] = "Anmelden";
   cGermanTranslations["Sign out"] = "Abmelden";
   cGermanTranslations["Signing in"] = "Anmelden";
   cGermanTranslations["Start automatically when I sign in to Windows"] = "Automatisch starten, wenn ich mich bei Windows anmelde";
   cGermanTranslations["Telephony Connector for TORDEREL"] = "Torderel Telefonie Anschluss";
   cGermanTranslations["Update callnote"] = "Anrufnotiz aktualisieren";
   cGermanTranslations["Use Proxy"] = "Verwenden Sie Proxy";
   cGermanTranslations["Username"] = "Benutzername";
   try
   {
    // Add throws on a second run because key 7 already exists, and the catch keeps that from
    // failing.
    mTranslations.Add(7, cGermanTranslations);
   }
   catch
   {}

   cDutchTranslations["Automatically register all calls"] = "Automatisch alle gesprekken registreren";
   cDutchTranslations["Callnote"] = "Gespreksnotitie";
   cDutchTranslations["Configure proxy"] = "Proxy configureren";
   cDutchTranslations["Configure Proxy"] = "Proxy Configureren";
   cDutchTranslations["credentials"] = "inloggegevens";
   cDutchTranslations["Email / Phone"] = "Email / Telefoon";
   cDutchTranslations["Enter your credentials"] = "Voer uw inloggegevens in";
   cDutchTranslations["Failed to load Torderel recognition data"] = "Het laden van de Torderel herkenningsdata is mislukt";
   cDutchTranslations["Failed to sign in"] = "Inloggen niet gelukt";
   cDutchTranslations["Keep me signed in"] = "Blijf ingelogd";
   cDutchTranslations["Logs"] = "Logs";
   cDutchTranslations["no proxy has been configured"] = "er is geen proxy geconfigureerd";
   cDutchTranslations["Password"] = "Wachtwoord";
   cDutchTranslations["Port"] = "Poort";
   cDutchTranslations["Proxy requires authentication"] = "Proxy vereist authenticatie";
   cDutchTranslations["Quit"] = "Afsluiten";
   cDutchTranslations["Server"] = "Server";
   cDutchTranslations["Show logs"] = "Toon logs";
   cDutchTranslations["Sign In"] = "Aanmelden";
   cDutchTranslations["Sign out"] = "Afmelden";
   cDutchTranslations["Signing in"] = "Bezig met aanmelden";
   cDutchTranslations["Start automatically when I sign in to Windows"] = "Start automatically wanneer ik inlog bij Windows";
   cDutchTranslations["Telephony Connector for TORDEREL"] = "Torderel Telefonie Verbinding";
   cDutchTranslations["Update callnote"] = "Gespreksnotitie updaten";
   cDutchTranslations["Use Proxy"] = "Gebruik Proxy";
   cDutchTranslations["Username"] = "Gebruikersnaam";
   try
   {
    mTranslations.Add(19, cDutchTranslations);
   }
   catch
   {}
  }
  /// <summary>
  /// Field initializers run before the constructor body, so these exist when InitializeTranslations
  /// is called.
  /// </summary>
  readonly Dictionary<int, Dictionary<string, string>> mTranslations = new Dictionary<int, Dictionary<string, string>>();
  readonly Dictionary<string, string> cDutchTranslations = new Dictionary<string, string>();
  readonly Dictionary<string, string> cGermanTranslations = new Dictionary<string, string>();

  /// <summary>
  /// Keys are case-sensitive. A null identifier throws when the current language has a table.
  /// </summary>
  public string Translate(string aIdentifier)
  {
   string aText = aIdentifier;
   if (mTranslations.ContainsKey(mLanguageId))
   {
    if (mTranslations[mLanguageId].ContainsKey(aIdentifier))
    {
     aText = mTranslations[mLanguageId][aIdentifier];
    }
   }
   return aText;
  }
  /// <summary>
  /// A new value affects only later Translate calls. Texts already on screen stay until they are
  /// fetched again.
  /// </summary>
  public int LanguageId
  {
   get { return mLanguageId; }
   set { mLanguageId = value; }
  }
  int mLanguageId = 0;
 }
}
