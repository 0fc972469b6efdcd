namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories
{
    using System.Collections.Generic;

    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
    using Torderel.ConfigDB.DataEnvironment;

    using IConfigKey = Torderel.ConfigDB.IConfigKey;

    /// <summary>
    /// Über diese Klasse bekommt man die CompCats unter "$(Views)\View_DataEnv".
    /// </summary>
    internal class DataEnvCompCatsFactory : IDataEnvCompCatsFactory
    {
        /// <summary>
        /// Registry-style path below the views root; each subkey is a category and each of its
        /// subkeys one component.
        /// </summary>
        private const string Key = @"$(Views)\View_DataEnv";

        public ICollection<DataEnvCompCat> CreateCompCats()
        {
            List<DataEnvCompCat> listResult = new List<DataEnvCompCat>();
            // The root key is read from HKEY_LOCAL_MACHINE, so the result is the same for all
            // users.
            IConfigKey viewConfigKey = new ConfigKey(null, string.Empty, ConfigKeyLocation.HKEY_LOCAL_MACHINE);

            // A missing key is not an error; an empty list is returned.
            if (!viewConfigKey.ExistsKey(Key))
            {
                return listResult;
            }

            viewConfigKey = viewConfigKey.GetKey(Key);
            IConfigKey[] lsttKeys = viewConfigKey.GetKeys();
            if (lsttKeys.Length == 0)
            {
                return listResult;
            }

            foreach (IConfigKey cf in lsttKeys)
            {
                // Each category is reopened by name under the view key, so names must be unique
                // among its subkeys.
                IConfigKey[] cfSub = viewConfigKey.GetKey(cf.Name).GetKeys();
                foreach (IConfigKey cfX in cfSub)
                {
                    // One entry per category-component pair; a category with no subkeys adds
                    // nothing.
                    listResult.Add(new DataEnvCompCat(cf.Name, cfX.Name));
                }
            }

            return listResult;
        }
    }
}
