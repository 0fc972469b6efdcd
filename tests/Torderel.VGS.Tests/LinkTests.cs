/*
 * Checks how a BusinessController hands a tree entry's calling function to the execution
 * environment registered in a root WorkItem, which function keys the Viewer starts, and how
 * LinkValidator rates process and document links. Each test builds CallingFunction objects with
 * string parameters and reads the result back, either from the recording
 * IExecutionEnvironmentManager at the end of the file or from the returned availability value. The
 * recording environment keeps the last function key and parameter dictionary it was given.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.BusinessCore.MainController.Links;
using Torderel.VGS.ClientPlugIn.Interface;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>Starting functions and links, and link availability.</summary>
    public class LinkTests
    {
        [Fact]
        public void TreeEntryFunctionIsHandedToTheExecutionEnvironment()
        {
            // InitializeRootWorkItem must run before Services is used, because the controller
            // finds the execution environment through the root's services.
            var root = new WorkItem();
            root.InitializeRootWorkItem(new Builder());
            var environment = new RecordingExecutionEnvironment();
            root.Services.Add<IExecutionEnvironmentManager>(environment);
            var function = new CallingFunction { FunctionKey = "DAP00042" };
            function.AddFunctionParameter(VGSParameterKeys.FileName, "bericht.pdf");

            new BusinessController(root).StartTreeEntryFunction(new TreeEntry { TreeCallingFunction = function });

            Assert.Equal("DAP00042", environment.FunctionKey);
            // Besides the function's own parameters, the controller adds a VGS_CALLING_COMPONENT
            // entry. The dictionary is keyed by the parameter enum's name, which is why the file
            // name is looked up with ToString().
            Assert.Equal("K0008032", environment.Parameters["VGS_CALLING_COMPONENT"]);
            Assert.Equal("bericht.pdf", environment.Parameters[VGSParameterKeys.FileName.ToString()]);
        }

        [Fact]
        public void TreeEntryFunctionWithoutExecutionEnvironmentFails()
        {
            var root = new WorkItem();
            root.InitializeRootWorkItem(new Builder());

            // With no IExecutionEnvironmentManager in the services, starting the function throws
            // InvalidOperationException instead of doing nothing.
            Assert.Throws<InvalidOperationException>(() =>
                new BusinessController(root).StartTreeEntryFunction(new TreeEntry { TreeCallingFunction = new CallingFunction { FunctionKey = "DAP00042" } }));
        }

        [Fact]
        public void ViewerStartsOnlyItsOwnFunctions()
        {
            var processLink = new CallingFunction { FunctionKey = "VGS00008" };
            processLink.AddFunctionParameter(VGSParameterKeys.PROCESS_UNIQUEID_LINK, "p");

            // Only a process link that carries a PROCESS_UNIQUEID_LINK parameter is started. An
            // unsupported key yields false, and VGS00003 is not in the supported set, although
            // VGS00004 is.
            Assert.True(Viewer.StartFunction(processLink));
            Assert.False(Viewer.StartFunction(new CallingFunction { FunctionKey = "BOP00001" }));
            Assert.True(Viewer.IsSupportedFunctionKey("VGS00004"));
            Assert.False(Viewer.IsSupportedFunctionKey("VGS00003"));
        }

        [Fact]
        public void ProcessLinkIsUnavailableWhenHiddenInTheTree()
        {
            var visible = new CallingFunction { FunctionKey = "VGS00008" };
            var hidden = new CallingFunction { FunctionKey = "VGS00008" };
            hidden.AddFunctionParameter(VGSParameterKeys.IsVisibleInTreeProcess, "false");
            var hiddenPath = new CallingFunction { FunctionKey = "VGS00008" };
            hiddenPath.AddFunctionParameter(VGSParameterKeys.PathVisibility, "1");
            hiddenPath.AddFunctionParameter(VGSParameterKeys.IsPathVisibleInTreeProcess, "false");
            // The validator is built with null, so these results come only from the link's own
            // parameters. IsVisibleInTreeProcess "false" hides the link, and so does
            // IsPathVisibleInTreeProcess "false" together with PathVisibility "1". The plain
            // VGS00004 link stays Available.
            var validator = new LinkValidator(null);

            Assert.Equal(LinkAvailability.Available, validator.GetAvailability(visible));
            Assert.Equal(LinkAvailability.Unavailable, validator.GetAvailability(hidden));
            Assert.Equal(LinkAvailability.Unavailable, validator.GetAvailability(hiddenPath));
            Assert.Equal(LinkAvailability.Available, validator.GetAvailability(new CallingFunction { FunctionKey = "VGS00004" }));
        }

        [Fact]
        public void DocumentLinkAvailabilityComesFromTheCacheOrTheOfficeIntegration()
        {
            var known = Guid.NewGuid();
            var document = new CallingFunction { FunctionKey = "VGS00003" };
            document.AddFunctionParameter(VGSParameterKeys.Guid, known.ToString());
            var other = new CallingFunction { FunctionKey = "VGS00003" };
            other.AddFunctionParameter(VGSParameterKeys.Guid, Guid.NewGuid().ToString());
            var validator = new LinkValidator(null);

            // A cached availability for a document's Guid wins. With a null integration, an
            // uncached Guid comes out Unavailable, and a document link with no Guid parameter at
            // all is Undefined.
            validator.SetDocumentAvailability(known, LinkAvailability.Deleted);

            Assert.Equal(LinkAvailability.Deleted, validator.GetAvailability(document));
            Assert.Equal(LinkAvailability.Unavailable, validator.GetAvailability(other));
            Assert.Equal(LinkAvailability.Undefined, validator.GetAvailability(new CallingFunction { FunctionKey = "VGS00003" }));
        }

        /// <summary>
        /// Records the last call instead of running anything, and always reports success with an
        /// empty result dictionary. Parameters keeps the caller's dictionary itself, not a copy.
        /// </summary>
        private sealed class RecordingExecutionEnvironment : IExecutionEnvironmentManager
        {
            public string FunctionKey { get; private set; }

            public IDictionary<string, string> Parameters { get; private set; }

            public bool CallFunction(string functionKey, IDictionary<string, string> callingParameters, out IDictionary<string, string> resultParameters)
            {
                this.FunctionKey = functionKey;
                this.Parameters = callingParameters;
                resultParameters = new Dictionary<string, string>();
                return true;
            }
        }
    }
}
