using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB.ErrorHandling
{
	#region Usings, Namespaces

	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Security.Permissions;
	using System.Text;
	using Torderel.ConfigDB.Datatypes;
	using Torderel.ConfigDB.Error;
    using Torderel.ConfigDB.Logging;

	#endregion Usings, Namespaces


    /// <summary>
    /// Base to meet IConfigDBError
    /// </summary>
    internal class ConfigDBErrorBase : IConfigDBError
    {
        #region public strine TOKEN

        /// <summary>
        /// Prefix of Id. Id is the token plus the code padded to five digits, so 4301 gives
        /// "KD04301".
        /// </summary>
        public const string MsgToken = "KD";

        #endregion


        #region prrivate readonly fields

        /// <summary>
        /// Gets ErrorCode.
        /// </summary>
        private readonly int ErrorCode;

        /// <summary>
        /// The m_ param values.
        /// </summary>
        private readonly object[] m_ParamValues;

        #endregion


        #region MemberVariables and Properies

        /// <summary>
        /// Gets ErrorNr.
        /// Without suffix.
        /// This is the RESX id.
        /// So it is NOT the errornumber which is displayed to the user or debug tools.
        /// Type of error number is string because they must have a prefix.
        /// </summary>
        public string ErrorNr { get; private set; }

        /// <summary>
        /// The priority.
        /// </summary>
        public ExceptionMessagePriority Priority { get; set; }

        /// <summary>
        /// Sender of exception.
        /// Mostly a class with 'this'.
        /// </summary>
        public object Sender { get; private set; }

        /// <summary>
        /// The m_additional infos.
        /// </summary>
        private Dictionary<string, string> m_additionalInfos;

        /// <summary>
        /// The m_ sub errors.
        /// </summary>
        private List<IConfigDBError> m_SubErrors;

        /// <summary>
        /// The m_resource error text.
        /// </summary>
        private string m_resourceErrorText;

        /// <summary>
        /// FixedErrorText sometimes only avaible for our exceptions or older exceptions.
        /// </summary>
        private readonly string m_fixedErrorText;

        /// <summary>
        /// The m_error text.
        /// </summary>
        private string m_errorText;

        private string m_sMemTraceAtErrorCtor;

        #endregion


        #region Constructors

        /// <summary>
        /// errorNR must be purely numeric, because Convert.ToInt32 throws otherwise. Priority 1
        /// maps to High and every other value to Low. The args are also stored in AddInfos as
        /// Args1, Args2 and so on.
        /// </summary>
        public ConfigDBErrorBase(object sender, string errorNR, int priority, params object[] args)
        {
            Sender = sender;
            ErrorNr = errorNR;
            ErrorCode = Convert.ToInt32(errorNR, CultureInfo.InvariantCulture);
            m_ParamValues = args;
            Priority = priority == 1 ? ExceptionMessagePriority.High : ExceptionMessagePriority.Low;

            // Taken at construction so that the trace shows the state at the moment the error was
            // created.
            SnapshotMemoryTraceNow();

            AddParamsToAddInfos(args);
        }

        /// <summary>
        /// Error with the low priority; the args fill the placeholders of the resource text.
        /// </summary>
        public ConfigDBErrorBase(object sender, string errorNR, params object[] args)
            : this(sender, errorNR, 0, args)
        {
        }

        /// <summary>
        /// foreignUserException marks an error caused by the data of another user (data
        /// environment of a foreign Windows user); it is kept for the callers that ask.
        /// </summary>
        public ConfigDBErrorBase(object sender, string errorNR, bool foreignUserException, params object[] args)
            : this(sender, errorNR, 0, args)
        {
            ForeignUserException = foreignUserException;
        }

        public bool ForeignUserException { get; private set; }

        public string MemoryTraceOnErrorAsString
        {
            get { return m_sMemTraceAtErrorCtor; }
        }

        private void SnapshotMemoryTraceNow()
        {
            // When tracing is off, a placeholder text is stored instead of null.
            if (!ConfigLogToEasyLogAndTrace.GetEasyTrace().MemoryTraceRunningDueToConfiguration)
            {
                m_sMemTraceAtErrorCtor = "MemoryTraceOnError disabled by configuration";
                return;
            }
            m_sMemTraceAtErrorCtor = ConfigLogToEasyLogAndTrace.GetEasyTrace().GetMemoryTrace();
         
        }

        /// <summary>
        /// The int parameter only separates this overload from the params one. The given text is
        /// used as it is, instead of text from the resource.
        /// </summary>
        public ConfigDBErrorBase(object sender, string errorNR, string errorText, int dummy)
        {
            //// Erstellt einen Error aber mit einem bestehenden Fehlertext

            if (errorNR.StartsWith(MsgToken, StringComparison.Ordinal))
            {
                // Replace removes every occurrence of the token, and TrimStart('0') removes leading
                // zeros. For example, "KD00042" becomes "42".
                string errNrWithOutToken = errorNR.Replace(MsgToken, string.Empty);
                errNrWithOutToken = errNrWithOutToken.TrimStart('0');
                ErrorCode = errNrWithOutToken.ToIntInvariant();
                ErrorNr = errNrWithOutToken;
            }
            else if (errorNR.StartsWith("SOLVERIA", StringComparison.Ordinal)) ////IncObj(26): I'll keep invariant culture in here because this is legacy stuff!
            {
                string errNrWithOutToken = errorNR.Replace("SOLVERIA", string.Empty);
                errNrWithOutToken = errNrWithOutToken.TrimStart('0');
                ErrorCode = errNrWithOutToken.ToIntInvariant();
                ErrorNr = errNrWithOutToken;

                // The full original number is put in front of the text, because ErrorNr loses the
                // "SOLVERIA" prefix.
                errorText = errorNR + ": " + errorText;
            }
            else
            {
                ErrorCode = errorNR.ToIntInvariant();
                ErrorNr = errorNR;
            }

            //// formatting erfolgt per SEtPropertyValues im nachhintein
            m_fixedErrorText = errorText;
            m_ParamValues = null;

            Sender = sender;

            SnapshotMemoryTraceNow();
        }

        #endregion

        #region IConfigDBError Members

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.Id"/>
        /// </summary>
        public string Id
        {
            // The code is padded to five digits with invariant culture, so 7 gives "KD00007".
            get
            {
                ////IncObj(26): NICHT ändern keine öv
                return MsgToken + ErrorCode.ToString("00000", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.AddInfos"/>
        /// </summary>
        public  Dictionary<string, string> AddInfos
        {
            get
            {
                // Created on first access, so reading AddInfos never returns null.
                if (m_additionalInfos == null)
                {
                    m_additionalInfos = new Dictionary<string, string>();
                }
                return m_additionalInfos;
            }

        }

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.ErrorNrFriendlyName"/>
        /// </summary>
        public string ErrorNrFriendlyName
        {
            get
            {
                // Returns null when no CdbErrorConstant member has this value.
                return Enum.GetName(typeof(CdbErrorConstant), ErrorNr.ToIntInvariant());
            }
        }

        /// <summary>
        /// The error text should compiled only when AA is requesting for the text. We don't want that the error text is double
        /// because the error text or message is fetched on construction and other attributes as parameters can be added post 
        /// construction.
        /// </summary>
        public string ErrorText
        {
            get
            {
                // Cached after the first read. AddAdditionalInfo or AddSubError calls made later
                // do not show up in the text.
                if (m_errorText != null)
                {
                    return m_errorText;
                }

                string baseText;
                if (m_fixedErrorText != null)
                {
                    baseText = m_fixedErrorText;
                }
                else
                {
                    baseText = GetTextFromResxAndResolve();
                }

                StringBuilder sb = new StringBuilder(baseText);

                AddAdditionalInfos(sb);
                AddSubErrors(sb);

                m_errorText = sb.ToString();

                return m_errorText;
            }
        }

        private string secureText;

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.SecureErrorText"/>
        /// </summary>
        public string SecureErrorText
        {
            get
            {
                // A null result is not cached, so the resource lookup runs again on every read
                // when no secure text exists.
                if (secureText == null)
                {
                    secureText = GetSecureTextFromResxAndResolve();
                }
                return secureText;
            }
        }

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.LogException"/>
        /// </summary>
        public void LogException(Exception ex)
        {
            ConfigLogToEasyLogAndTrace.LogException(ex);
        }

        #endregion

        #region IConfigDBError Members

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.AddAdditionalInfo"/>
        /// </summary>
        public void AddAdditionalInfo(string tag, string value)
        {
            if (m_additionalInfos == null)
            {
                m_additionalInfos = new Dictionary<string, string>();
            }

            // Dictionary.Add throws on a duplicate tag, including an "ArgsN" tag already taken by
            // the constructor arguments.
            m_additionalInfos.Add(tag, value);
        }

        /// <summary>
        /// Erhält die Property <see cref="IConfigDBError.AddSubError"/>
        /// </summary>
        public void AddSubError(IConfigDBError subError)
        {
            if (m_SubErrors == null)
            {
                m_SubErrors = new List<IConfigDBError>();
            }

            m_SubErrors.Add(subError);
        }

        #endregion

        /// <summary>
        /// The add params to add infos.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        private void AddParamsToAddInfos(object[] args)
        {
            if (args == null)
            {
                return;
            }

            // Keys are one-based, and a null argument is stored as "NULL".
            int iIndex = 1;
            foreach (var obj in args)
            {
                AddAdditionalInfo("Args" + iIndex, obj == null ? "NULL" : obj.ToString());
                iIndex++;
            }
        }

        // #### METHODEN ####
        /// <summary>
        /// The get text from resx and resolve.
        /// </summary>
        /// <returns>
        /// </returns>
        private string GetTextFromResxAndResolve()
        {
            if (m_resourceErrorText != null)
            {
                return m_resourceErrorText;
            }
            string fmtRes = ResourcePool2.GetErrorInfoAsString(ErrorNr);

            if (fmtRes == null)
            {
                fmtRes = "Fehlertext zu " + ErrorCode.ToString("00000", CultureInfo.InvariantCulture)
                         + " konnte aus der Ressource nicht gelesen werden";
            }

            //// Die Anzahl der Fomatstellen-tags steht in der ersten Zeile.
            string sArgs = fmtRes;

            // The resource text holds the placeholder count in the two characters at index 8, and
            // the format text starts at index 11. Convert.ToInt32 throws if those two characters
            // are not digits.
            int NwithArgs = Convert.ToInt32(sArgs.Substring(8, 2));

            string fmtResWithoutMetaInfo = sArgs.Substring(11);

            int iMaxArgs = m_ParamValues.Length;
            string[] formatTarget = new string[Math.Max(iMaxArgs, NwithArgs)];
            // If the resource asks for more arguments than were supplied, every slot stays null
            // and String.Format leaves those placeholders empty. Supplied values are wrapped by
            // TransformValue, so "abc" becomes "<abc>".
            if (NwithArgs <= iMaxArgs)
            {
                for (int i = 0; i < NwithArgs; i++)
                {
                    formatTarget[i] = TransformValue(m_ParamValues[i]);
                }
            }

            m_resourceErrorText = String.Format(fmtResWithoutMetaInfo, formatTarget);
            return m_resourceErrorText;
        }

        internal string GetTextFromResxAndResolveForTest()
        {
            return GetTextFromResxAndResolve();
        }

        /// <summary>
        /// The get secure text from resx and resolve.
        /// </summary>
        /// <returns>The <see cref="string"/>.</returns>
        private string GetSecureTextFromResxAndResolve()
        {
            // The secure variant uses the resource key with "_s" appended. Values are not
            // bracketed here, and null becomes "null".
            string fmtRes = ResourcePool2.GetErrorInfoAsString(ErrorNr + "_s");

            if (string.IsNullOrEmpty(fmtRes))
            {
                return null;
            }

            int nwithArgs = Convert.ToInt32(fmtRes.Substring(8, 2));
            string fmtResWithoutMetaInfo = fmtRes.Substring(11);

            int maxArgs = m_ParamValues == null ? 0 : m_ParamValues.Length;
            string[] formatTarget = new string[Math.Max(maxArgs, nwithArgs)];
            if (nwithArgs <= maxArgs)
            {
                for (int i = 0; i < nwithArgs; i++)
                {
                    formatTarget[i] = m_ParamValues[i] != null ? m_ParamValues[i].ToString() : "null";
                }
            }

            return String.Format(fmtResWithoutMetaInfo, formatTarget);
        }

        /// <summary>
        /// The add additional infos.
        /// </summary>
        /// <param name="sb">
        /// The sb.
        /// </param>
        private void AddAdditionalInfos(StringBuilder sb)
        {
            StringBuilder sbAddInfos = new StringBuilder();
            bool bUsed = false;
            // Keys starting with "Args" are left out because they already appear in the formatted
            // text. The block is appended only if at least one other named key exists. Values with
            // an empty key are listed only in that case.
            if (m_additionalInfos != null && m_additionalInfos.Count > 0)
            {
                sbAddInfos.AppendLine("AddInfos [");
                foreach (var kvp in m_additionalInfos)
                {
                    // #4947 - jetzt können auch Werte übertragen werden die binary vom typ sind
                    string val = TransformValue(kvp.Value);
                    if (kvp.Key != null)
                    {
                        if (kvp.Key.Length > 0)
                        {
                            if (!kvp.Key.StartsWith("Args")) //// Steht im Table-Parameter-Ausgabe und kann somit ausgelassen werden
                            {
                                sbAddInfos.AppendLine(kvp.Key + "=" + val);
                                bUsed = true;
                            }
                        }
                        else
                        {
                            sbAddInfos.AppendLine(val);
                        }
                    }
                }
                sbAddInfos.AppendLine("]");
            }
            if (bUsed)
            {
                sb.AppendLine(sbAddInfos.ToString());
            }
        }

        /// <summary>
        /// The add sub errors.
        /// </summary>
        /// <param name="sb">
        /// The sb.
        /// </param>
        private void AddSubErrors(StringBuilder sb)
        {
            // Each sub-error adds its own full ErrorText, so nested sub-errors are expanded
            // recursively.
            if (m_SubErrors != null)
            {
                sb.AppendLine("AddErrors [");
                foreach (var error in m_SubErrors)
                {
                    sb.AppendLine("Suberror:");
                    sb.AppendLine(error.ErrorText);
                }
                sb.AppendLine("]");
            }
        }

        /// <summary>
        /// The transform value.
        /// </summary>
        /// <param name="o">
        /// The o.
        /// </param>
        /// <returns>
        /// </returns>
        private static string TransformValue(object o)
        {
            if (o == null)
            {
                return "<null>";
            }
            else
            {
                return "<" + o + ">";
            }
        }

        #region ISerializable Members
        /// <summary>
        /// The get object data.
        /// </summary>
        /// <param name="info">
        /// The info.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// </exception>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // Writes the resource text and the additional infos as they are at serialization time.
            info.AddValue("id", ErrorCode);
            info.AddValue("priority", Priority, Priority.GetType());
            info.AddValue("message", m_resourceErrorText, typeof(string));
            info.AddValue("additionalInfo", m_additionalInfos, typeof(Dictionary<string, string>));
        }
        #endregion
    }
}
