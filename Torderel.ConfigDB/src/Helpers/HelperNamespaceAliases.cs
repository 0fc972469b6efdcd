// Callers name the own-machine helpers by the short name of their namespace
// ("OwnMachineHelper.OwnMachineCheckerFactory", "ConfigPartitionConfigurations.PartitionInfos") from namespaces that do not enclose it.
global using OwnMachineHelper = Torderel.ConfigDB.Helpers.OwnMachineHelper;
global using ConfigPartitionConfigurations = Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations;
