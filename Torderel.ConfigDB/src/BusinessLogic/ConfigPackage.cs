using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic
{
	using Datatypes;
	using ErrorHandling;
	using Logging;
	using Transaction;

	internal class ConfigPackage : ConfigProduct, IConfigPackage
	{
		protected static class CoPaConsts
		{
			public const string InstalledProducts_SubKeyName = "InstalledProducts";
			public const string DefaultMainVersion = "1.0";
		}
		
		protected ConfigPackage(ConfigDBBase configDBContext, string packageId)
			: base(configDBContext, new DatatypeComponentId(packageId))
		{
			using (ConfigLog.StartMethodTracing(this, packageId))
			{}
		}

		/// <summary>
		/// Builds the object over an existing entry and writes nothing to the database.
		/// </summary>
		public static ConfigPackage AttachToExistingPackage(ConfigDBBase configDBContext, string packageId)
		{		
			using (IConfigMethodTrace m = ConfigLog.StartMethodTracing(null, packageId))
			{
				ConfigPackage cPackage = new ConfigPackage(configDBContext, packageId);
				
				m.SetMethodReturnValue(cPackage);
				return cPackage;
			}
		}
		
		public static ConfigPackage CreateNewPackage(ConfigDBBase configDBContext, string packageId)
		{
			using (IConfigMethodTrace m = ConfigLog.StartMethodTracing(null, packageId))
			{
				ConfigPackage cPackage = new ConfigPackage(configDBContext, packageId);
				
				// Packages created without an explicit main version get "1.0".
				cPackage.CreateNewProduct(CoPaConsts.DefaultMainVersion);
				
				m.SetMethodReturnValue(cPackage);
				return cPackage;
			}
		}

        public static ConfigPackage CreateNewPackage(ConfigDBBase configDBContext, string packageId, string mainVersion)
        {
            using (IConfigMethodTrace m = ConfigLog.StartMethodTracing(null, packageId, mainVersion))
            {
                ConfigPackage cPackage = new ConfigPackage(configDBContext, packageId);

                cPackage.CreateNewProduct(mainVersion);

                m.SetMethodReturnValue(cPackage);
                return cPackage;
            }
        }


		public IConfigComponent[] GetComponentsInPackage()
		{
			using (IConfigMethodTrace m = ConfigLog.StartMethodTracing(this))
			{
				// Stays an empty array, never null, when the package has no version base key.
				IConfigComponent[] retComponents = new IConfigComponent[0];
			
				using (new ConfigTaScopeRead(this))
				{
					// May return null if the package has no version key; only then is the empty
					// array returned.
					IConfigKey pKeyToPack = GetComponentOrPackageVersionBaseKey(false, false, true);
				
					if ( pKeyToPack != null )
					{
						List<string>		lComponentIds = new List<string>();
						IConfigKey[]	pCompProdKeys = pKeyToPack.GetKey(CoPaConsts.InstalledProducts_SubKeyName).GetKeys();
						
						foreach(IConfigKey cKeyProd in pCompProdKeys)
						{
							// A component entry with no version keys adds nothing, so it is left
							// out of the result.
							IConfigKey[] pCompVersionKeys = cKeyProd.GetKeys();
							foreach(IConfigKey key in pCompVersionKeys)
							{
								lComponentIds.Add(cKeyProd.Name);
								// Only the first version key per component is needed; a component
								// installed in several versions is listed once, by its component
								// id.
								break;  // Wir wollen für Komponenten mit mehreren Versionen, nur eine Instantz zurückliefern
							}
						}

					    retComponents = new IConfigComponent[lComponentIds.Count];
						int nComp = 0;
						
						foreach(string sComponentId in lComponentIds)
						{
							retComponents[nComp] = ConfigComponent.AttachToExistingComponent(Context, sComponentId);
							nComp ++;
						}
					}
				}

				m.SetMethodReturnValue(retComponents);
				return retComponents;
			}
		}

		
		protected override void OnClearNonAutoLoadMembers()
		{
		}

		protected override void OnCreateProduct()
		{
			// Creating a package fails with a ConfigException whenever any version of it already
			// exists.
			if ( !ProductHasNoVersions() )
			{
				// An empty machine name means the existing version is local; otherwise the error
				// names the server that holds it.
				if ( MachineName.Length == 0 )
				{
					CdbErrorComp.CdbErrorVersionExists vexErr = new CdbErrorComp.CdbErrorVersionExists(this, ComponentId, MainVersion);
					throw new ConfigException(vexErr);
				}
				CdbErrorComp.CdbErrorVersionExistsOnServer vexsErr = new CdbErrorComp.CdbErrorVersionExistsOnServer(this, MachineName, ComponentId, MainVersion);
				throw new ConfigException(vexsErr);
			}
		}

		
		protected override void OnPrefetchNonAutoLoadMembers()
		{
		}

		protected override string GetComponentOrPackageSubString()
		{
			// Package entries live under this sub-path, apart from components.
			return "Packages";
		}

		protected override IConfigKey OnAutoLoadGetBaseKey(DatatypeBaseCdbBinded autoLoadParam, object UserDefinedParam, bool bIgnoreErrors)
		{
			// Any region other than the two handled yields no base key.
			switch ( (eCoProBaseKeyRegion)UserDefinedParam )
			{
				case eCoProBaseKeyRegion.ComponentOrPackageForceLocal:		return GetComponentOrPackageVersionBaseKey(autoLoadParam, true, false, bIgnoreErrors);
				case eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal:	return GetComponentOrPackageVersionBaseKey(autoLoadParam, false, false, bIgnoreErrors);
			}
			
			return null;
		}
	}
}
