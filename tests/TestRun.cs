using Xunit;

// Mono's configuration system is not safe when several test classes first read it at once
// (DataContractSerializer reads its section): run the test classes one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
