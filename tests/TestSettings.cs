using Xunit;

// Mono's Windows Forms runs every UI thread through one X connection, and the discovery tests use
// fixed ports: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
