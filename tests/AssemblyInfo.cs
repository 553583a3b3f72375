// The program keeps its state in static fields and drives one window: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
