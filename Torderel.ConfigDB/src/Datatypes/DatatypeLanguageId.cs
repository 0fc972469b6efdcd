using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;


namespace Torderel.ConfigDB.Datatypes
{
    internal class DatatypeLanguageId : DatatypeBase
    {
        /// <summary>
        /// Stays -1 until a table or culture lookup succeeds.
        /// </summary>
        private int languageId = -1;
        private string threeLetterLangId = "";
        private readonly CultureInfo ci;
        /// <summary>
        /// Must equal the length of TorderelLanguageMapping, because the lookup loops index up to
        /// MaxEntries.
        /// </summary>
        private const int MaxEntries = 4;
        /// <summary>
        /// The static fields are initialized before any instance exists, so referring to them
        /// before their declaration is valid.
        /// </summary>
        private readonly TorderelLang[] TorderelLanguageMapping = { DEU, ITA, DEA, DEI };

        /// <summary>
        /// Constructor, requires a language id to represent the language
        /// </summary>
        /// <param name="threeOrFiveLetterLanguage">string value for the Language Id</param>
        /// <remarks>
        /// <para>Creates a datatype with the internal string-value and the numeric value of the given language id</para>
        /// <para>threeOrFiveLetterLanguage defines the following language Ids:</para>
        /// <para>LANG_NEUTRAL ( no locale )</para>
        /// <para>LANG_DEFAULT (= NEUTRAL) explicitly</para>
        /// <para>LANG_GERMAN ( German (Germany) )," DEU"</para>
        /// <para>LANG_GERMAN_AUSTRIAN ( German (Austria) )," DEA"</para>
        /// <para>LANG_GERMAN_ITALIAN ( German (Italy) )  ," DEI"</para>
        /// <para>LANG_ITALIAN ( Italian (Italy) )  ,"ITU", "ITA"</para>
        /// </remarks>
        public DatatypeLanguageId(string threeOrFiveLetterLanguage) : base(threeOrFiveLetterLanguage)
        {
            using(ConfigLog.StartMethodTracing(null, threeOrFiveLetterLanguage))
            {
                // The checks run in order: empty, then length, then the neutral code "NT-NT",
                // which is always rejected.
                if(threeOrFiveLetterLanguage.IsNullOrEmpty())
                {
                    CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringEmpty err=new CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringEmpty(this, "");
                    throw new ConfigException(err);
                }
                if(threeOrFiveLetterLanguage.Length != 5 && threeOrFiveLetterLanguage.Length != 3)
                {
                    CdbErrorDTLangId.CdbErrorDTLangIdInvalidStringLength err=new CdbErrorDTLangId.CdbErrorDTLangIdInvalidStringLength(this, threeOrFiveLetterLanguage, "3 oder 5");
                    throw new ConfigException(err); ;
                }
                if((threeOrFiveLetterLanguage.Length == 5) && (threeOrFiveLetterLanguage.ToUpper() == "NT-NT"))
                {
                    CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringNotFound err=new CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringNotFound(this, threeOrFiveLetterLanguage);
                    throw new ConfigException(err);

                }
                // SystemException from CultureInfo, for example for an unknown culture name, is
                // reported as LangIdStringNotFound.
                try
                {
                    if(threeOrFiveLetterLanguage.Length == 5)
                    {
                        // Only position 2 is changed: "de_DE" becomes "de-DE".
                        NormFiveLetterCode(ref threeOrFiveLetterLanguage);

                        // The internal table is searched first; only codes it does not hold go to
                        // CultureInfo.
                        if(!TorderelLangFiveLetterLookup(threeOrFiveLetterLanguage))
                        {
                            ci=new CultureInfo(threeOrFiveLetterLanguage);
                            InitFromCI();
                        }
                    }
                    // Normalizing keeps the length at 5, so at most one of the two branches runs.
                    if(threeOrFiveLetterLanguage.Length == 3)
                    {
                        if(!TorderelLangThreeLetterLookup(threeOrFiveLetterLanguage))
                        {
                            // This returns the first specific culture whose three-letter Windows
                            // name matches. Several cultures can share a name, so the result
                            // depends on enumeration order.
                            ci=GetCiForThreeLetterLangId(threeOrFiveLetterLanguage);
                            if(ci != null)
                            {
                                InitFromCI();
                            }
                            else
                            {
                                CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringNotFound err=new CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringNotFound(this, threeOrFiveLetterLanguage);
                                throw new ConfigException(err);
                            }
                        }
                    }
                }
                catch(SystemException)
                {
                    CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringNotFound err=new CdbErrorDTLangId.CdbErrorDTLangIdLangIdStringNotFound(this, threeOrFiveLetterLanguage);
                    throw new ConfigException(err);
                }
            }
        }
        /// <summary>
        /// MAKELANGID(0x07, 0x01) = (1 &lt;&lt; 10) | 7 = 0x0407 = 1031. ITA gives 0x0410 = 1040,
        /// DEA gives 0x0C07 = 3079, and DEI gives (0x20 &lt;&lt; 10) | 7 = 0x8007 = 32775.
        /// </summary>
        private static readonly TorderelLang DEU = new TorderelLang(DTLangConsts.MAKELANGID(DTLangConsts.LANG_GERMAN, DTLangConsts.SUBLANG_DEFAULT), "DEU", "de-DE", "Deutsch (Deutschland)", "German (Germany)");
        private static readonly TorderelLang ITA = new TorderelLang(DTLangConsts.MAKELANGID(DTLangConsts.LANG_ITALIAN, DTLangConsts.SUBLANG_DEFAULT), "ITA", "it-IT", "Italienisch (Italien)", "Italian (Italy)");
        private static readonly TorderelLang DEA = new TorderelLang(DTLangConsts.MAKELANGID(DTLangConsts.LANG_GERMAN, DTLangConsts.SUBLANG_GERMAN_AUSTRIAN), "DEA", "de-AT", "Deutsch (Österreich)", "German (Austria)");
        private static readonly TorderelLang DEI = new TorderelLang(DTLangConsts.MAKELANGID(DTLangConsts.LANG_GERMAN, DTLangConsts.SUBLANG_GERMAN_ITALIAN), "DEI", "de-IT", "Deutsch (Italien)", "German (Italy)");
        /// <summary>
        /// Constructor, requires the Language id to represent the language.
        /// </summary>
        /// <param name="langId"></param>
        /// Inits the object handle from a given lang id (ie 1031 for DEU), which might be obtained vi GetLangID().
        /// The numeric 0 will be initialized with DEU, values up to 255 get 0x0400 added.
        public DatatypeLanguageId(int langId)
        {
            using(ConfigLog.StartMethodTracing(null, langId))
            {
                try
                {
                    if(langId == 0)
                    {
                        // Zero maps to 0x0407 = 1031, the DEU entry.
                        langId=DTLangConsts.MAKELANGID(DTLangConsts.LANG_GERMAN, DTLangConsts.SUBLANG_DEFAULT);
                    }
                    else if(langId <= 255)
                    {
                        // Bare primary ids get sublanguage 1: 7 becomes 0x0407 = 1031 and 16
                        // becomes 0x0410 = 1040. Negative values also satisfy the test and get
                        // 0x0400 added.
                        langId+=0x0400;
                    }
                    if(!TorderelLangIdLookup(langId))
                    {
                        // CultureInfo throws for an LCID it does not know; the catch reports the
                        // already adjusted langId.
                        ci=new CultureInfo(langId);
                        InitFromCI();
                    }

                }
                catch(SystemException)
                {
                    CdbErrorDTLangId.CdbErrorDTLangIdCannotLocalizeString err=new CdbErrorDTLangId.CdbErrorDTLangIdCannotLocalizeString(this, string.Empty, langId.ToString(CultureInfo.InvariantCulture));
                    throw new ConfigException(err);
                }
            }
        }

        #region --- Datatype Access

        public int LanguageId => languageId;

        public string ThreeLetterLangId => threeLetterLangId;

        public string FiveLetterLangId => Value;

        public int GetLanguageId()
        {
            using(ConfigLog.StartMethodTracing(this))
            {
                return languageId;
            }
        }

        #endregion

        #region ---  Misc Public Methods

        /// <summary>
        /// Equal to operator for the object
        /// </summary>
        /// <param name="compareObject">object to compare with</param>
        /// <returns>true if both objects are equal, false otherwise</returns>
        /// <remarks>
        ///<para>Compares the types and the string-value</para>
        /// </remarks>
        public override bool Equals(Object compareObject)
        {
            using(var methodTrace=ConfigLog.StartMethodTracing(this))
            {
                bool bResult=false;

                // Exact type match, then a comparison of the stored five-letter Value. "DEU" and
                // "de-de" both store "de-DE" and are equal.
                if(compareObject == null || GetType() != compareObject.GetType())
                {
                    bResult=false;
                }
                else
                {
                    bResult=(Value.Equals(((DatatypeLanguageId)compareObject).Value));
                }
                ConfigLog.SetMethodReturnValue(methodTrace, bResult);
                return bResult;
            }
        }

        /// <summary>
        /// Generates a hash code of this type
        /// </summary>
        /// <returns>Hash Code</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public struct TorderelLang
        {
            public int lcid;
            public string ThreeLetterCode;
            public string FiveLetterCode;
            public string Display;
            public string DisplayEnglish; // often required in logs
            public TorderelLang(int l, string x, string y, string z, string v)
            {
                lcid=l;
                ThreeLetterCode=x;
                FiveLetterCode=y;
                Display=z;
                DisplayEnglish=v;
            }
        }
        #endregion

        #region --- IDatatypeValidate Member

        /// <summary>
        /// Validates the given string-value if it complies to the restrictions for languages Ids.
        /// </summary>
        /// <param name="fiveLetterLanguage">The string to validate</param>
        /// <param name="args">Not in use</param>
        protected override void Validate(string fiveLetterLanguage, params object[] args)
        {
            using(ConfigLog.StartMethodTracing(this))
            {
            }
        }

        #endregion
        #region -- Helpers

        /// <summary>
        /// Init from CI (use Ci as lookup provider)
        /// </summary>
        private void InitFromCI()
        {
            // Value takes the culture's Name, so casing follows the culture: "DE-CH" is stored as
            // "de-CH".
            Value=ci.Name;
            languageId=ci.LCID;
            threeLetterLangId=ci.ThreeLetterWindowsLanguageName;
        }

        /// <summary>
        /// lookup in internal store, the given language code (in 5-letter format).
        /// </summary>
        private bool TorderelLangFiveLetterLookup(string five)
        {
            for(int i = 0; i < MaxEntries; i++)
            {
                // Comparison is case-insensitive with invariant casing; the table's own spelling
                // is what gets stored.
                if(TorderelLanguageMapping[i].FiveLetterCode.ToUpper(CultureInfo.InvariantCulture)==five.ToUpper(CultureInfo.InvariantCulture))
                {
                    Value=TorderelLanguageMapping[i].FiveLetterCode;
                    languageId=TorderelLanguageMapping[i].lcid;
                    threeLetterLangId=TorderelLanguageMapping[i].ThreeLetterCode;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// lookup in internal store, the given language code (in 3-letter format)
        /// </summary>
        private bool TorderelLangThreeLetterLookup(string three)
        {
            for(int i = 0; i < MaxEntries; i++)
            {
                if(TorderelLanguageMapping[i].ThreeLetterCode.ToUpper(CultureInfo.InvariantCulture)==three.ToUpper(CultureInfo.InvariantCulture))
                {
                    Value=TorderelLanguageMapping[i].FiveLetterCode;
                    languageId=TorderelLanguageMapping[i].lcid;
                    threeLetterLangId=TorderelLanguageMapping[i].ThreeLetterCode;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// lookup in internal store, the given language code (as LCID)
        /// </summary>
        private bool TorderelLangIdLookup(int lcid)
        {
            for(int i = 0; i < MaxEntries; i++)
            {
                // Exact numeric match against the values computed by MAKELANGID.
                if(TorderelLanguageMapping[i].lcid==lcid)
                {
                    Value=TorderelLanguageMapping[i].FiveLetterCode;
                    languageId=TorderelLanguageMapping[i].lcid;
                    threeLetterLangId=TorderelLanguageMapping[i].ThreeLetterCode;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// checks all cultures (internal +external) if any of it has the given first 3 letters in its culture iso name.
        /// </summary>
        private static CultureInfo GetCiForThreeLetterLangId(string langId)
        {
            // get all specific cultures, style initialisation to separate and allow reading
            CultureInfo[] langs = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            foreach(CultureInfo ci in langs)
            {
                if(string.Equals(ci.ThreeLetterWindowsLanguageName, langId, System.StringComparison.OrdinalIgnoreCase))
                {
                    return ci;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the separator of a five letter language code to '-'.
        /// </summary>
        private static void NormFiveLetterCode(ref string threeOrFiveLetterLanguage)
        {
            // Expects a string of at least three characters; it is called only with five-letter
            // codes.
            StringBuilder normed = new StringBuilder(threeOrFiveLetterLanguage);
            normed[2] = '-';
            threeOrFiveLetterLanguage = normed.ToString();
        }
        #endregion
        #region --- Statics

        #region Lang Id & LogId's

        // Predefined language identifier macros
        // List from msdn
        // https://msdn.microsoft.com/en-us/library/dd318693.aspx
        // Primary language IDs.
        public static class DTLangConsts
        {

            public const int LANG_NEUTRAL = 0x00;

            public const int LANG_GERMAN = 0x07;

            public const int LANG_ITALIAN = 0x10;


            // Sublanguage IDs.
            //      
            // The name immediately following SUBLANG_ dictates which primary
            // language ID that sublanguage ID can be combined with to form a
            // valid language ID.
            public const int SUBLANG_NEUTRAL = 0x00;    // language neutral

            public const int SUBLANG_DEFAULT = 0x01;    // user default

            public const int SUBLANG_GERMAN = 0x01;     // German (Germany)

            public const int SUBLANG_ITALIAN = 0x01;    // Italian (Italy)

            public const int SUBLANG_GERMAN_AUSTRIAN = 0x03; // German (Austria)

            public const int SUBLANG_GERMAN_ITALIAN = 0x20; //German (Italy)

            // Construct a language ID from primary and sub language components
            public static int MAKELANGID(int primary, int sub)
            {
                // The sublanguage goes to bits 10 and up, the primary id to the low bits: (0x03 <<
                // 10) | 0x07 = 0x0C07.
                return (((ushort)(sub)) << 10) | (ushort)(primary);
            }


        }

        #endregion
        #endregion
    }
}
