using Xunit;

// The program's state (database file, program folder files, static settings) is shared: run tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
