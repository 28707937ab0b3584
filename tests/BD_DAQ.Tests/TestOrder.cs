using Xunit;

// The tests share the program's settings and its device manager, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
