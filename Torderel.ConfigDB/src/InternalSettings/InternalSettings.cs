using System;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.InternalSettings
{
    internal class InternalSettings : InternalSettingsBase
    {
        public string GetSettingString(string settingsName)
        {
            if (this.HasSetting(settingsName))
            {
                return this.InternalSettingsDataBase[settingsName];
            }

            var error = new CdbErrorGeneralError(this, "Einstellung <" + settingsName + "> nicht vorhanden");
            throw new ConfigException(error);
        }

        /// <summary>
        /// Any stored value other than exactly "0" reads as true, including "", "false" and "00".
        /// </summary>
        public bool GetSettingBool(string settingsName)
        {
            if (this.HasSetting(settingsName))
            {
                string sResult = this.InternalSettingsDataBase[settingsName];
                if (sResult == "0")
                {
                    return false;
                }

                return true;
            }

            var error = new CdbErrorGeneralError(this, "Einstellung <" + settingsName + "> nicht vorhanden");
            throw new ConfigException(error);
        }

        /// <summary>
        /// A missing setting throws ConfigException. A present but unparsable value lets the
        /// conversion exception reach the caller.
        /// </summary>
        public uint GetSettingInt(string settingsName)
        {
            if (this.HasSetting(settingsName))
            {
                var sResult = this.InternalSettingsDataBase[settingsName];

                try
                {
                    return sResult.ToUIntInvariant();
                }
                catch (Exception)
                {
                    throw; // Good style: Callers decide how to handle this exception
                }
            }

            var error = new CdbErrorGeneralError(this, "Einstellung <" + settingsName + "> nicht vorhanden");
            throw new ConfigException(error);
        }

        public string GetSettingOrDefault(string settingsName, string defaultValue)
        {
            if (this.HasSetting(settingsName))
            {
                return this.InternalSettingsDataBase[settingsName];
            }

            return defaultValue;
        }

        public bool GetSettingOrDefault(string settingsName, bool defaultValue)
        {
            if (this.HasSetting(settingsName))
            {
                string sResult = this.InternalSettingsDataBase[settingsName];
                if (sResult == "0")
                {
                    return false;
                }

                return true;
            }

            return defaultValue;
        }

        /// <summary>
        /// Unlike GetSettingInt, parse errors fall back to the default here, and so does a missing
        /// setting.
        /// </summary>
        public uint GetSettingOrDefault(string settingsName, uint defaultValue)
        {
            if (this.HasSetting(settingsName))
            {
                string sResult = this.InternalSettingsDataBase[settingsName];
                try
                {
                    return sResult.ToUIntInvariant();
                }
                catch (Exception)
                {
                    // just ignore parse errors, return default value
                }
            }

            return defaultValue;
        }

        public int GetSettingOrDefault(string settingsName, int defaultValue)
        {
            if (this.HasSetting(settingsName))
            {
                string sResult = this.InternalSettingsDataBase[settingsName];
                try
                {
                    return sResult.ToIntInvariant();
                }
                catch (Exception)
                {
                    // just ignore parse errors, return default value
                }
            }

            return defaultValue;
        }

        public void SetSetting(string settingsName, int Value)
        {
            this.SetSetting(settingsName, Value.ToStringInvariant());
        }

        /// <summary>
        /// Stores "1" or "0", the form the bool readers expect.
        /// </summary>
        public void SetSetting(string settingsName, bool value)
        {
            string flag = value ? "1" : "0";
            this.SetSetting(settingsName, flag);
        }

        public void SetSetting(string settingsName, string Value)
        {
            if (this.InternalSettingsDataBase.ContainsKey(settingsName))
            {
                this.InternalSettingsDataBase[settingsName] = Value;
            }
            else
            {
                this.InternalSettingsDataBase.Add(settingsName, Value);
            }
        }
    }
}
