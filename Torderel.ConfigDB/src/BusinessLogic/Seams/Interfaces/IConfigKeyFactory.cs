namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IConfigKeyFactory
	{
        /// <summary>
        /// Each factory method takes an untyped context that is passed to the key it creates.
        /// </summary>
        IConfigKey CreateConfigKeyInRegistry(object context, Torderel.ConfigDB.Registry.RegistrySection regSection);

        IConfigKey CreateConfigKeyRootKey(object context, string machineName, ConfigKeyLocation location);

        IConfigKey CreateConfigKeyAppSectionRootKey(object context, ConfigKeyLocation location, ConfigKeySection section);

        IConfigKey CreateConfigKeyComponentAppSectionRootKey(object context, string machineName, ConfigKeyLocation location,
            ConfigKeySection section);
	}
}
