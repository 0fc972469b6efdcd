using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// The language and mode are static, so every instance shares and overwrites the same global
    /// setting.
    /// </summary>
    internal class ResourceLanguageManager
    {
        private static int langID;
        private static TextLocalizationMode tlm;

        public ResourceLanguageManager()
        {
        }

        //
        // Global (Thread safe because static variable)
        //
        public TextLocalizationMode GetGlobalResourceLanguageMode()
        {
            return tlm;
        }

        public DatatypeLanguageId GetGlobalResourceLanguage()
        {
            return new DatatypeLanguageId(langID);
        }

        public void SetGlobalResourceLanguageMode(TextLocalizationMode textLocalizationMode, int languageID)
        {
            // Both values are stored before validation, so an invalid language id still stays set
            // after the constructor below throws.
            langID = languageID;
            tlm = textLocalizationMode;

            // make sure it's valid - so fire an error if not
            if (textLocalizationMode == TextLocalizationMode.SPECIFIC_LANGUAGE)
            {
                // Created only so the DatatypeLanguageId constructor checks the id; the object
                // itself is discarded.
                DatatypeLanguageId testLangId = new DatatypeLanguageId(languageID);
            }
        }
    }
}
