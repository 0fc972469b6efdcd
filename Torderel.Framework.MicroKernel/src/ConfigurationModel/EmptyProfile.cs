namespace Torderel.Framework.ConfigurationModel
{
    using Diagnostics;
    using Properties;

    /// <summary>
    /// The class <see cref="EmptyProfile"/> is there, that we don't have an if-clause
    /// in the <see cref="ConfigurationManagerBase.PowerUp"/> method. If the configuration
    /// manager pipeline doesn't not need a profile we use this one as default profile.
    /// </summary>
    /// <remarks>
    /// As an example, say we have no real profile yet, but we want to initialize
    /// the system with our profile approach. In the years forecome we never changed
    /// the profile and we didn't use it. So we can provide this profile to initialize
    /// the system. If the system changes in the future we can quickly exchange this
    /// profile with a real one.
    /// </remarks>
    public sealed class EmptyProfile : IConfigurationManagerProfile
    {
        /// <summary>
        /// Leaves the setup unchanged; only the trace line is written.
        /// </summary>
        void IConfigurationManagerProfile.PopulateSetup(IConfigurationManagerSetup setup)
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Populating configuration manager settings.");
        }
    }
}
