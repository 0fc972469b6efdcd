namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;

    /// <summary>
    /// Container used when an object is being serialized.
    /// </summary>
    [Serializable]
    public class SerializedObject
    {
        /// <summary>
        /// Gets or sets the name of the activity.
        /// </summary>
        public string ActivityString { get; set; }

        /// <summary>
        /// Gets or sets the type of the activity.
        /// </summary>
        public Type ActivityType { get; set; }
    }
}
