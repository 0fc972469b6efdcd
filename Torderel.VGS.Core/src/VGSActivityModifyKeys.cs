namespace Torderel.VGS.Core
{
    /// <summary>
    /// Defines keys for VGSActivity modification parameters.
    /// Used within MainApplication when modifying activity instance.
    /// </summary>
    public static class VGSActivityModifyKeys
    {
        /// <summary>
        /// THIS Key with a string value for the modified activity name is necessary to be set if field ModifiedActivity is set to true 
        /// </summary>
        public const string ModifiedActivityName             = "ModifiedActivityName";

        /// <summary>
        /// THIS Key with a string value for the modified activity detail is necessary to be set if field ModifiedActivity is set to true 
        /// </summary>
        public const string ModifiedActivityDetail           = "ModifiedActivityDetail";

        /// <summary>
        /// THIS Key with a string value for the modified activity zielNutzen is necessary to be set if field ModifiedActivity is set to true 
        /// </summary>
        public const string ModifiedActivityZielNutzen       = "ModifiedActivityZielNutzen";

        /// <summary>
        /// THIS Key with a string value for the modified activity calling functions is necessary to be set if field ModifiedActivity is set to true 
        /// This is the Functioncall String eg (#{Ident1})$JsValue.ParameterDef1(ConstantValue):#{Ident2})$JsValue.ParameterDef2(ConstantValue)...
        /// </summary>
        public const string ModifiedActivityCallingFunctions = "ModifiedActivityCallingFunctions";

        /// <summary>
        /// THIS Key with a string value for the modified activity Qualification is necessary to be set if field ModifiedActivity is set to true 
        /// </summary>
        public const string ModifiedActivityQualification    = "ModifiedActivityQualification";

        /// <summary>
        /// THIS Key with a string value for the modified activity CheckKZ is necessary to be set if field ModifiedActivity is set to true 
        /// </summary>
        public const string ModifiedActivityCheckKz          = "ModifiedActivityCheckKZ";
    }
}
