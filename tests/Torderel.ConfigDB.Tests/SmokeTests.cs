using System;
using Torderel.ConfigDB;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void LocalRootWriteRead()
        {
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            IConfigKey root = intern.GetRootLocal();
            IConfigKey key = root.GetKey(@"UnitTest\Smoke");
            key.GetEntry("Name").Value = "Wert";
            Assert.Equal("Wert", intern.GetRootLocal().GetKey(@"UnitTest\Smoke").GetEntry("Name").Value);
        }
    }
}
