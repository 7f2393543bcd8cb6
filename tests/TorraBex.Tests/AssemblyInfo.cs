using Xunit;

// Mono's WinForms is not safe across threads: tests that create forms or message boxes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
