using Xunit;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>The tests on the shared database vgm_test run one after the other.</summary>
    [CollectionDefinition(Name)]
    public class VgmDatabaseCollection
    {
        public const string Name = "vgm_test database";
    }
}
