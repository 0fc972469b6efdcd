using System;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Wraps the original FeatureKey.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class FeatureKey
    {
		/// <summary>
		/// New instance of the <see cref="FeatureKey"/> class.
		/// </summary>
		/// <param name="id">Id of the Feature.</param>
		/// <param name="version">Version of the Feature.</param>
		public FeatureKey(string id, string version)
		{
			// Neither value is validated; null id or version pass through.
			Id = id;
			Version = version;
		}

		/// <summary>
		/// New instance of the <see cref="FeatureKey"/> class.
		/// </summary>
		protected FeatureKey()
		{
		}

		/// <summary>
        /// Gets the Id of a Feature.
        /// </summary>
        public string Id { get; protected set; }

        /// <summary>
        /// Gets the Version of a Feature.
        /// </summary>
        public string Version { get; protected set; }
    }
}
