using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Caches the user active and install environments on the client and rebuilds them only when a
    /// notifier reports a change.
    /// </summary>
    internal class ConfigDataEnvsClientSide
    {
        public IConfigClientDataEnvironmentFactory DataEnvironmentFactory { get; private set; }
        public IConfigDataEnvironment UserActiveEnvironment { get; private set; }
        public IConfigDataEnvironment InstallEnvironment { get; private set; }
        public IDataEnvCheckChange LocalChangeNotifier { get; private set; }
        public IDataEnvCheckChange UserChangeNotifier { get; private set; }
        public IDataEnvCompCatsFactory CompCatsFactory { get; private set; }

        public ConfigDataEnvsClientSide(IConfigClientDataEnvironmentFactory configDataEnvironmentFactory,
                                        IDataEnvCheckChange localChangeNotifier,
                                        IDataEnvCheckChange userChangeNotifier,
                                        IDataEnvCompCatsFactory dataEnvCompCatsFactory)
        {
            DataEnvironmentFactory = configDataEnvironmentFactory;
            LocalChangeNotifier = localChangeNotifier;
            UserChangeNotifier = userChangeNotifier;
            CompCatsFactory = dataEnvCompCatsFactory;
        }

        public virtual IConfigDataEnvironment GetWindowsUserActiveEnvironment()
        {
            // The change check runs before the null check, so the notifiers are always polled and
            // their change state is consumed even on the first call.
            if (HasEnvironmentForActiveEnvironmentChanged() || UserActiveEnvironment == null)
            {
                // The DuId is passed as a delegate, so the factory decides when a new id is
                // generated.
                UserActiveEnvironment = DataEnvironmentFactory.CreateWindowsUserActiveDataEnvironment(() => DuId.GenerateNewWindowsUserActiveEnvironemntDuId(), CompCatsFactory);
            }
            return UserActiveEnvironment;
        }

        public virtual IConfigDataEnvironment GetInstallEnvironment()
        {
            if (HasEnvironmentForInstallEnvironmentChanged() || InstallEnvironment == null)
            {
                InstallEnvironment = DataEnvironmentFactory.CreateInstallDataEnvironment(() => DuId.GenerateNewInstallEnvironemntDuId(), CompCatsFactory);
            }
            return InstallEnvironment;
        }

        private bool HasEnvironmentForActiveEnvironmentChanged()
        {
            // When local storage changed, the user notifier is not read, so a user change at the
            // same time stays pending until the next call.
            var hasServerSettingsForDataEnvChanged = LocalChangeNotifier.HasChanged;
            if (hasServerSettingsForDataEnvChanged)
            {
                return true;
            }

            return UserChangeNotifier.HasChanged;
        }

        private bool HasEnvironmentForInstallEnvironmentChanged()
        {
            // Install data depends only on local storage, so user changes do not rebuild it.
            return LocalChangeNotifier.HasChanged;
        }


    }
}
