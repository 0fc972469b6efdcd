namespace Torderel.VGS.Core
{
    public class ParameterKeyConverter
    {
        /// <summary>
        /// Translates app-launch parameter names into VGSParameterKeys enum names. Any other key,
        /// including null, yields null.
        /// </summary>
        public static string ConvertAppLaunchKey2VGSParameterKey(string appLaunchKey)
        {
            switch (appLaunchKey)
            {
                case "VGSInstanceId": return VGSParameterKeys.VGS_INSTANCE_ID.ToString();
                case "VGSActivityId": return VGSParameterKeys.VGS_ACTIVITY_ID.ToString();
                case "VGSFunctionId": return VGSParameterKeys.VGS_FUNCTION_ID.ToString();
                case "VGSFunctionKey": return VGSParameterKeys.VGS_FUNCTION_KEY.ToString();
                default: return null;
            }
        }

        /// <summary>
        /// This is the exact inverse of the mapping above. Both methods must be kept in sync when a
        /// key is added.
        /// </summary>
        public static string ConvertVGSParameterKey2AppLaunchKey(string vgsParameterKey)
        {
            // The comparison is case-sensitive and uses the enum member name as its text.
            if (vgsParameterKey == VGSParameterKeys.VGS_INSTANCE_ID.ToString()) return "VGSInstanceId";
            if (vgsParameterKey == VGSParameterKeys.VGS_ACTIVITY_ID.ToString()) return "VGSActivityId";
            if (vgsParameterKey == VGSParameterKeys.VGS_FUNCTION_ID.ToString()) return "VGSFunctionId";
            if (vgsParameterKey == VGSParameterKeys.VGS_FUNCTION_KEY.ToString()) return "VGSFunctionKey";
            return null;
        }
    }
}
