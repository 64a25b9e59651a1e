using Xunit;

// ManageDB keeps its database in static state, so the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
