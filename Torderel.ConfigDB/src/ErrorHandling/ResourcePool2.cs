namespace Torderel.ConfigDB.ErrorHandling
{
    #region Usings, Namespaces

    using System.Globalization;
    using System.Resources;

    using Logging;

    #endregion Usings, Namespaces
    /// <summary>
    /// Load Information like Captions or Error-Info out from Resource
    /// </summary>
    internal class ResourcePool2
    {
        #region MemberVariables and Properties

        private ResourceManager m_errorInfoManager;

        private static ResourcePool2 m_instance;

        /// <summary>
        /// Single shared instance, created on first use.
        /// </summary>
        private static ResourcePool2 This
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ResourcePool2();
                }
                return m_instance;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Load error information text out of resource-file
        /// </summary>
        /// <param id="errorID"></param>
        /// <returns></returns>
        public static string GetErrorInfoAsString(string errorId)
        {
            if (This.m_errorInfoManager == null)
            {
                // Created on the first lookup, from the assembly that contains this class.
                This.m_errorInfoManager = new ResourceManager("Torderel.ConfigDB.Generated.ConfigDBErrors2", This.GetType().Assembly);
            }

            // Resource keys are the error id with a leading underscore, so "4301" is looked up as
            // "_4301". ResourceManager.GetString returns null for a missing key.
            return This.m_errorInfoManager.GetString("_" + errorId.ToString(CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
