using Xunit;

// The tests share one registry folder, one database stand-in and the ports of the stand-ins: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
