// Mono's printer list (PrintingServicesUnix) is not safe to load from two threads at once, and
// every FlexDoc reads it, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
