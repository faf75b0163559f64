using Xunit;

// The engine stand-in, the contexts and the service locator are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
