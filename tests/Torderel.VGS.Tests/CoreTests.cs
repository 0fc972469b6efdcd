/*
 * Checks small helpers from the core library without any database or files. The SQL parameter
 * factory must set type, value and direction, enum descriptions must convert in both directions,
 * and app launch keys must map to parameter keys and back.
 */
using System.Data;
using Torderel.VGS.Core;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>Torderel.VGS.Core's SQL parameter helpers and the enum helpers the data layer relies on.</summary>
    public class CoreTests
    {
        [Fact]
        public void ParameterHelpersBuildTypedParameters()
        {
            var text = SqlParameterHelper.CreateNVarCharSqlParameter("@Name", "Wert");
            var number = SqlParameterHelper.CreateIntegerSqlParameter("@ID", 7);
            var flag = SqlParameterHelper.CreateBitSqlParameter("@Aktiv", true);
            var result = SqlParameterHelper.CreateReturnValueSqlParameter();

            Assert.Equal(SqlDbType.NVarChar, text.SqlDbType);
            Assert.Equal("Wert", text.Value);
            Assert.Equal(SqlDbType.Int, number.SqlDbType);
            Assert.Equal(7, number.Value);
            Assert.Equal(SqlDbType.Bit, flag.SqlDbType);
            Assert.Equal(true, flag.Value);
            Assert.Equal(ParameterDirection.ReturnValue, result.Direction);
            // The return-value parameter gets the fixed name RETURN_VALUE and the ReturnValue
            // direction.
            Assert.Equal("RETURN_VALUE", result.ParameterName);
        }

        [Fact]
        public void EnumDescriptionsTranslateBothWays()
        {
            Assert.Equal("Erledigt", VGSCheckState.CHECK_ERLEDIGT.GetDescription());
            Assert.Equal(VGSCheckState.CHECK_ENTFAELLT, "Entfällt".GetValueFromDescription<VGSCheckState>());
            // A description that matches no member gives ActivityRhythm.None rather than an
            // exception.
            Assert.Equal(ActivityRhythm.None, "unbekannt".GetValueFromDescription<ActivityRhythm>());
        }

        [Fact]
        public void AppLaunchKeysMapToParameterKeysAndBack()
        {
            // VGSInstanceId maps to VGS_INSTANCE_ID and back, while an unknown key such as Other
            // gives null.
            var key = ParameterKeyConverter.ConvertAppLaunchKey2VGSParameterKey("VGSInstanceId");

            Assert.Equal("VGS_INSTANCE_ID", key);
            Assert.Equal("VGSInstanceId", ParameterKeyConverter.ConvertVGSParameterKey2AppLaunchKey(key));
            Assert.Null(ParameterKeyConverter.ConvertAppLaunchKey2VGSParameterKey("Other"));
        }
    }
}
