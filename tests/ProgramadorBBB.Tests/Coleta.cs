using Xunit;

// The tests share one database and open real forms: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
