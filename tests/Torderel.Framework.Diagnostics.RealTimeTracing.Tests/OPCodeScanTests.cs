using System;
using System.IO;
using System.Linq;
using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Xunit;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tests
{
    public class OPCodeScanTests
    {
        [Fact]
        public void ScanOPCodes_NamesEachCodeByItsDefinitionPath()
        {
            var codes = typeof(RttFilesComponent.RttWriterModule).ScanOPCodes();

            var open = codes.Single(c => c.OperationValue == (uint)RttFilesComponent.RttWriterModule.Open);
            Assert.Equal("Test/Tracing/Files/Writer/Open", open.ToString());
            Assert.Equal(typeof(RttFilesComponent.RttWriterModule).FullName, open.ExportingType);
            Assert.Contains(codes, c => c.ToString() == "Test/Tracing/Files/Writer/Close");
            Assert.Equal(2, codes.Count());
        }

        [Fact]
        public void ScanOPCodes_RejectsTypesOutsideTheDefinitionRules()
        {
            Assert.Throws<ArgumentException>(() => typeof(string).ScanOPCodes());
            Assert.Null(typeof(IOPCodeDefinition).ScanOPCodes());
            Assert.Throws<OPCodeConsistencyException>(() => typeof(RttBrokenComponent.RttWrongModule).ScanOPCodes());
        }

        [Fact]
        public void BuiltIn_HoldsTheDomainsAndGeneralCodes()
        {
            var builtIn = ScanEngine.BuiltIn;
            Assert.Contains(builtIn, c => c.OperationValue == (uint)OPCode.General.Error);
            Assert.Contains(ScanEngine.BuiltInDomains, c => c.ToString() == "fx");
        }
    }
}
