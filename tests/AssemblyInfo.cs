using Xunit;

// Windows Forms controls run on one thread under Mono: no parallel test collections.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
