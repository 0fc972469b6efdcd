using Torderel.Framework.PlugInModel;
using Xunit;

// The tests boot applications that share the process-wide tracer, so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The test plug-in (this assembly) needs the tracing plug-in; the plug-in manager loads it with it.
[assembly: PlugInDependency("TracingPlugIn")]
